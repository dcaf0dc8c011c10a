/*
 * Stands in for the printer queue view model with fixed answers. Both commands can always run but
 * do nothing, the status text is a constant, no printers are listed, and printer selection always
 * reports success. The name, count, caption and message properties simply hold whatever is
 * assigned to them.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Report.Print;
using System.Collections.Generic;
using System.Windows.Input;

namespace Cyritia.Main.Report.MockClasses
{
    public class ReportPrinterQueueViewModelMock : IReportPrinterQueueViewModel
    {
        public bool CanCancel
        {
            get { return true; }
        }

        /// <summary>
        /// Each read builds a new command object. Its can-execute check reads CanCancel, so the
        /// command is always enabled, and running it calls the empty MockCommand.
        /// </summary>
        public ICommand CancelCommand
        {
            get { return new RelayCommand(MockCommand, (param) => CanCancel); }
        }

        public bool CanOk
        {
            get { return true; }
        }

        public ICommand OkCommand
        {
            get { return new RelayCommand(MockCommand, (param) => CanOk); }
        }

        private void MockCommand(object o)
        {
        }

        public string PrinterName
        {
            get;
            set;
        }

        public int CurrentCount
        {
            get;
            set;
        }

        public int TotalCount
        {
            get;
            set;
        }

        public string StatusMessage
        {
            get { return "My status"; }
        }

        public string Caption
        {
            get;
            set;
        }

        public string Message
        {
            get;
            set;
        }

        public void AddReport(ReportPrinterQueueItem itm)
        {
        }

        public List<string> GetInstalledPrinterNames(int OFF_Id)
        {
            return new List<string>();
        }

        public void PrintReport(int OFF_Id, ReportPrinterQueueItem itm)
        {
        }

        /// <summary>
        /// Ignores every argument and reports that a printer was chosen.
        /// </summary>
        public bool SelectPrinter(int OFF_Id, bool allowRangeSelection, int pageCount)
        {
            return true;
        }

        public void StartPrintWithUserInterface(int OFF_Id, string caption, string message, bool selectPrinter)
        {
        }
    }
}
