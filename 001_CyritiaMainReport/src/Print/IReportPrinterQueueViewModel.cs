/*
 * Defines the view-model contract for queued report printing. Reports enter through AddReport or
 * PrintReport, CurrentCount and TotalCount carry progress alongside StatusMessage, and CanOk and
 * CanCancel pair with their commands. Printer choice runs through PrinterName,
 * GetInstalledPrinterNames and SelectPrinter, and StartPrintWithUserInterface takes a caption, a
 * message and a flag for selecting a printer.
 */
using System.Windows;
using System.Windows.Input;
using Cyritia.Main.Common;
using Cyritia.Main.Server;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Report.Print;

public interface IReportPrinterQueueViewModel
{
    bool CanCancel { get; }

    ICommand CancelCommand { get; }

    bool CanOk { get; }

    ICommand OkCommand { get; }

    string PrinterName { get; set; }

    List<string> GetInstalledPrinterNames(int OFF_Id);

    int CurrentCount { get; set; }

    int TotalCount { get; set; }

    string StatusMessage { get; }

    string Caption { get; set; }

    string Message { get; set; }

    void AddReport(ReportPrinterQueueItem itm);

    void PrintReport(int OFF_Id, ReportPrinterQueueItem itm);

    bool SelectPrinter(int OFF_Id, bool allowRangeSelection, int pageCount);

    void StartPrintWithUserInterface(int OFF_Id, string caption, string message, bool selectPrinter);
}
