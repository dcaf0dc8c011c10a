using System;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	/// <summary>
	/// Contract for print requests sent to terminal printers and for the printer settings of a hub.
	/// </summary>
	public interface ITerminalPrinting {
		/// <summary>
		/// Begins the transaction.
		/// </summary>
		bool BeginTransaction();
		/// <summary>
		/// Commits the transaction.
		/// </summary>
		bool CommitTransaction();
		/// <summary>
		/// Rollback the transaction.
		/// </summary>
		void RollbackTransaction();
		/// <summary>
		/// Gets the print request.
		/// </summary>
		List<PrintRequest> GetPrintRequests(int OFF_Id, int PRQ_HUB_Id, int PRQ_TPP_Id, int delay);
		/// <summary>
		/// Saves the terminal printer settings.
		/// </summary>
		bool SaveTerminalPrinterSettings(int OFF_Id, int USR_Id, int HUB_Id, int TPP_Id, int TPP_REP_Id_Label, int TPP_REP_Id_FreightBill, int TPP_REP_Id_SortLabel, string TPP_LabelPrinter, string TPP_FreightBillPrinter, string TPP_SortLabelPrinter, string TPP_AssignmentListPrinter);

		/// <summary>
		/// Returns the DateTime stamped on the request when it is marked handled.
		/// </summary>
		DateTime SetHandled(PrintRequest prq);

		/// <summary>
		/// Returns the DateTime stamped on the request when printing starts.
		/// </summary>
		DateTime SetStarted(PrintRequest prq);

		/// <summary>
		/// Deletes by model, while DeletePrintRequest deletes by office and PRQ_Id alone.
		/// </summary>
		void Delete(PrintRequest prq);

		/// <summary>
		/// Deletes a print request when only its id is known.
		/// </summary>
		void DeletePrintRequest(int OFF_Id, int PRQ_Id);

		/// <summary>
		/// Returns every delivery printed under one batch id.
		/// </summary>
		List<Model.Order.Delivery> GetDeliveriesFromBatchId(int OFF_Id, int PRQ_BatchId);
	}
}
