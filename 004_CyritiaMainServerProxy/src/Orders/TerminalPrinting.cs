/*
 * Forwards print-queue work to the injected caller. It covers fetching PrintRequest items for a
 * hub and printer setup, marking one as started or handled, deleting it, storing printer settings,
 * and reading the deliveries of a batch. Each method wraps its arguments in a parameter object and
 * calls RestCall on a literal "/OrdersTerminalPrinting/<method>/" route. The proxy keeps no queue
 * state, so the order of calls is left to the caller.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{



    public class TerminalPrinting  : ITerminalPrinting
    {
		private readonly ICallerBase _callerBase;

        public TerminalPrinting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

		/// <summary>
		/// delay is only copied into the parameter. This method does not wait or retry by itself.
		/// </summary>
		public List<PrintRequest> GetPrintRequests(System.Int32 OFF_Id, System.Int32 PRQ_HUB_Id, System.Int32 PRQ_TPP_Id, System.Int32 delay)  {
			return _callerBase.RestCall<List<PrintRequest>>("/OrdersTerminalPrinting/GetPrintRequests/", new TerminalPrintingGetPrintRequestsParameter { OFF_Id = OFF_Id, PRQ_HUB_Id = PRQ_HUB_Id, PRQ_TPP_Id = PRQ_TPP_Id, delay = delay }, null);
		}

		/// <summary>
		/// The three report ids and four printer name strings go through as given. Empty or null
		/// strings are not filtered here.
		/// </summary>
		public System.Boolean SaveTerminalPrinterSettings(System.Int32 OFF_Id, System.Int32 USR_Id, System.Int32 HUB_Id, System.Int32 TPP_Id, System.Int32 TPP_REP_Id_Label, System.Int32 TPP_REP_Id_FreightBill, System.Int32 TPP_REP_Id_SortLabel, System.String TPP_LabelPrinter, System.String TPP_FreightBillPrinter, System.String TPP_SortLabelPrinter, System.String TPP_AssignmentListPrinter)  {
			return _callerBase.RestCall<System.Boolean>("/OrdersTerminalPrinting/SaveTerminalPrinterSettings/", new TerminalPrintingSaveTerminalPrinterSettingsParameter { OFF_Id = OFF_Id, USR_Id = USR_Id, HUB_Id = HUB_Id, TPP_Id = TPP_Id, TPP_REP_Id_Label = TPP_REP_Id_Label, TPP_REP_Id_FreightBill = TPP_REP_Id_FreightBill, TPP_REP_Id_SortLabel = TPP_REP_Id_SortLabel, TPP_LabelPrinter = TPP_LabelPrinter, TPP_FreightBillPrinter = TPP_FreightBillPrinter, TPP_SortLabelPrinter = TPP_SortLabelPrinter, TPP_AssignmentListPrinter = TPP_AssignmentListPrinter }, null);
		}

		/// <summary>
		/// SetHandled and SetStarted send the whole PrintRequest and return the DateTime the call
		/// produces, not a local clock reading.
		/// </summary>
		public System.DateTime SetHandled(PrintRequest prq)  {
			return _callerBase.RestCall<System.DateTime>("/OrdersTerminalPrinting/SetHandled/", new TerminalPrintingSetHandledParameter { prq = prq }, null);
		}

		public System.DateTime SetStarted(PrintRequest prq)  {
			return _callerBase.RestCall<System.DateTime>("/OrdersTerminalPrinting/SetStarted/", new TerminalPrintingSetStartedParameter { prq = prq }, null);
		}

		/// <summary>
		/// Delete sends the full request object, while DeletePrintRequest below needs only OFF_Id
		/// and PRQ_Id. Both drop the NoResult value.
		/// </summary>
		public void Delete(PrintRequest prq)  {
			 _callerBase.RestCall<NoResult>("/OrdersTerminalPrinting/Delete/", new TerminalPrintingDeleteParameter { prq = prq }, null);
		}

		public void DeletePrintRequest(System.Int32 OFF_Id, System.Int32 PRQ_Id)  {
			 _callerBase.RestCall<NoResult>("/OrdersTerminalPrinting/DeletePrintRequest/", new TerminalPrintingDeletePrintRequestParameter { OFF_Id = OFF_Id, PRQ_Id = PRQ_Id }, null);
		}

		/// <summary>
		/// Returns the typed Delivery list from the call for the given PRQ_BatchId.
		/// </summary>
		public List<Cyritia.Main.Model.Order.Delivery> GetDeliveriesFromBatchId(System.Int32 OFF_Id, System.Int32 PRQ_BatchId)  {
			return _callerBase.RestCall<List<Cyritia.Main.Model.Order.Delivery>>("/OrdersTerminalPrinting/GetDeliveriesFromBatchId/", new TerminalPrintingGetDeliveriesFromBatchIdParameter { OFF_Id = OFF_Id, PRQ_BatchId = PRQ_BatchId }, null);
		}

    }
}
