/*
 * Describes one print job: the report and its parameter data, the ids and date range it was made
 * for, and the printer choice. It also carries a callback that turns one item into a list of
 * items, and a callback that takes the finished item.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Report.Print
{
    public class ReportPrinterQueueItem
    {
        public delegate void PrintCompleteHandler(ReportPrinterQueueItem itm);

        public PrintCompleteHandler PrintCompletedHandler { get; set; }

        /// <summary>
        /// Receives one queue item and returns a list of queue items.
        /// </summary>
        public delegate List<ReportPrinterQueueItem> ReportCreationHandler(ReportPrinterQueueItem itm);

        public ReportCreationHandler Creator { get; set; }

        public int CreatorOFF_Id { get; set; }

        public int CreatorId { get; set; }

        public int Id2 { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public object ParameterObjectData { get; set; }

        public Report Report { get; set; }

        public string DocumentName { get; set; }

        public string PrinterName { get; set; }

        public bool UseDefaultPrinter { get; set; }

        public IAM_InvoiceAttachmentMethod? IAM_Id { get; set; }

        /// <summary>
        /// Copies only the document name, the printer name and the default printer flag. The
        /// report, the data, the ids and the handlers are left as they are.
        /// </summary>
        public void CopyPrinterSettings(ReportPrinterQueueItem itm)
        {
            DocumentName = itm.DocumentName;
            PrinterName = itm.PrinterName;
            UseDefaultPrinter = itm.UseDefaultPrinter;
        }
    }
}
