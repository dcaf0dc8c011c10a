/*
 * Declares terminal print request handling: fetching requests for a hub and terminal printer,
 * saving printer settings, marking requests started or handled, deleting them, and resolving
 * deliveries from a batch id.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface ITerminalPrinting
    {
        /// <summary>
        /// The int delay parameter sits alongside the hub and printer ids as a filter on which
        /// requests are returned.
        /// </summary>
        List<PrintRequest> GetPrintRequests(int OFF_Id, int PRQ_HUB_Id, int PRQ_TPP_Id, int delay);
        bool SaveTerminalPrinterSettings(int OFF_Id, int USR_Id, int HUB_Id, int TPP_Id, int TPP_REP_Id_Label, int TPP_REP_Id_FreightBill, int TPP_REP_Id_SortLabel, string TPP_LabelPrinter, string TPP_FreightBillPrinter, string TPP_SortLabelPrinter, string TPP_AssignmentListPrinter);
        /// <summary>
        /// Takes the whole PrintRequest and returns a DateTime, not an updated request. SetStarted
        /// has the same shape.
        /// </summary>
        DateTime SetHandled(PrintRequest prq);
        DateTime SetStarted(PrintRequest prq);
        /// <summary>
        /// Deletes by passing the model. DeletePrintRequest below deletes by OFF_Id and PRQ_Id
        /// instead.
        /// </summary>
        void Delete(PrintRequest prq);
        void DeletePrintRequest(int OFF_Id, int PRQ_Id);
        List<Delivery> GetDeliveriesFromBatchId(int OFF_Id, int PRQ_BatchId);
    }
}
