/*
 * Serves print requests for terminal printers and saves each user's printer and report choices,
 * with every call running one stored procedure through the injected IDatabaseAccess. Requests are
 * read as PrintRequest models built row by row. They can then be marked started or handled, each
 * returning a timestamp, and deleted by office and request id. Deliveries for a print batch are
 * returned as Delivery objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.Server.Orders
{
	public class TerminalPrinting : ITerminalPrinting, IDatabaseAccesssProperty
	{
		readonly IDatabaseAccess _databaseAccess;
		public IDatabaseAccess DatabaseAccess {
			get { return _databaseAccess; }
		}

		public TerminalPrinting(IDatabaseAccess databaseAccess)
		{
			_databaseAccess = databaseAccess;
		}

		[MethodAccess(AOB_AccessObject.TerminalPrinting, ACL_AccessLevel.Read)]
		public List<PrintRequest> GetPrintRequests(int OFF_Id, int PRQ_HUB_Id, int PRQ_TPP_Id, int delay)
		{
			// Unlike the search classes, this call takes the procedure name and name/value pairs
			// directly, with no ExecuteSettings.
			DataSet ds = _databaseAccess.ExecuteDataSet(
				"k2_ter_get_print_requests",
				"OFF_Id", OFF_Id,
				"PRQ_HUB_Id", PRQ_HUB_Id,
				"PRQ_TPP_Id", PRQ_TPP_Id,
				"delay", delay
			);

			return FillModelList(ds);
		}

		[MethodAccess(AOB_AccessObject.TerminalPrinting, ACL_AccessLevel.Write)]
		public bool SaveTerminalPrinterSettings(int OFF_Id, int USR_Id, int HUB_Id, int TPP_Id, int TPP_REP_Id_Label, int TPP_REP_Id_FreightBill, int TPP_REP_Id_SortLabel, string TPP_LabelPrinter, string TPP_FreightBillPrinter, string TPP_SortLabelPrinter, string TPP_AssignmentListPrinter)
		{
			return _databaseAccess.ExecuteNonQuery(
				"k2_ter_save_printer_settings",
				"OFF_Id", OFF_Id,
				"USR_Id", USR_Id,
				"HUB_Id", HUB_Id,
				"TPP_Id", TPP_Id,
				"TPP_REP_Id_Label", TPP_REP_Id_Label,
				"TPP_REP_Id_FreightBill", TPP_REP_Id_FreightBill,
				"TPP_REP_Id_SortLabel", TPP_REP_Id_SortLabel,
				"TPP_LabelPrinter", TPP_LabelPrinter,
				"TPP_FreightBillPrinter", TPP_FreightBillPrinter,
				"TPP_SortLabelPrinter", TPP_SortLabelPrinter,
				"TPP_AssignmentListPrinter", TPP_AssignmentListPrinter
			);
		}

		/// <summary>
		/// Returns the procedure's scalar result unboxed to DateTime. A null or DBNull result makes
		/// the cast throw, so the procedure must return a date; SetStarted below works the same
		/// way.
		/// </summary>
		[MethodAccess(AOB_AccessObject.TerminalPrinting, ACL_AccessLevel.Read)]
		public DateTime SetHandled(PrintRequest prq)
		{
			return (DateTime) _databaseAccess.ExecuteScalar(
				"k2_ter_set_print_request_handled",
				"OFF_Id", prq.OFF_Id,
				"PRQ_Id", prq.PRQ_Id
			);
		}

		[MethodAccess(AOB_AccessObject.TerminalPrinting, ACL_AccessLevel.Read)]
		public DateTime SetStarted(PrintRequest prq)
		{
			return (DateTime)_databaseAccess.ExecuteScalar(
				"k2_ter_set_print_request_started",
				"OFF_Id", prq.OFF_Id,
				"PRQ_Id", prq.PRQ_Id
				);
		}

		/// <summary>
		/// Takes the office and request ids from the request object and forwards them to
		/// DeletePrintRequest.
		/// </summary>
		[MethodAccess(AOB_AccessObject.TerminalPrinting, ACL_AccessLevel.TOTAL)]
		public void Delete(PrintRequest prq)
		{
			DeletePrintRequest(prq.OFF_Id, prq.PRQ_Id);
		}

		[MethodAccess(AOB_AccessObject.TerminalPrinting, ACL_AccessLevel.TOTAL)]
		public void DeletePrintRequest(int OFF_Id, int PRQ_Id)
		{
			_databaseAccess.ExecuteNonQuery(
				"k2_ter_delete_print_request",
				"OFF_Id", OFF_Id,
				"PRQ_Id", PRQ_Id
			);
		}

		/// <summary>
		/// Flattens every row of every table in the DataSet into one list, table by table and then
		/// row by row. A null DataSet gives an empty list rather than null.
		/// </summary>
		static List<PrintRequest> FillModelList(DataSet ds)
		{
			List<PrintRequest> list = new List<PrintRequest>();

			if (ds != null)
			{
				foreach (DataTable dt in ds.Tables)
				{
					foreach (DataRow dr in dt.Rows)
					{
						list.Add(new PrintRequest().Load(dr));
					}
				}
			}

			return list;
		}

		/// <summary>
		/// The batch rows are converted by OrderDataStructure.LoadDeliveries, the same loader the
		/// structured delivery search uses.
		/// </summary>
		[MethodAccess(AOB_AccessObject.TerminalPrinting, ACL_AccessLevel.Read)]
		public List<Model.Order.Delivery> GetDeliveriesFromBatchId(int OFF_Id, int PRQ_BatchId)
		{
			DataSet ds = _databaseAccess.ExecuteDataSet(
				"k2_ter_print_get_deliveries_by_batch_id",
				"OFF_Id", OFF_Id,
				"PRQ_BatchId", PRQ_BatchId);

			return OrderDataStructure.LoadDeliveries(ds);
		}
	}
}
