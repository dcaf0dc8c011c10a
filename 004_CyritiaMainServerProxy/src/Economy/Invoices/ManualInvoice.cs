/*
 * Forwards manual invoice operations through a shared ICallerBase to routes under
 * "/EconomyInvoicesManualInvoice/". The calls cover an invoice period, a header identified by
 * INH_Id, its rows and their completion. The class keeps no state besides the caller and enforces
 * no order between these calls. Each method is one independent call that passes its arguments on
 * unchanged.
 */
using NodaTime;
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using System;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
	public class ManualInvoice : IManualInvoice
	{
		private readonly ICallerBase _callerBase;

		public ManualInvoice(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public DataSet GetOpenOrCreateInvoicePeriod(int OFF_Id, int REG_Id, int USR_Id, bool IsManualCorrection)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesManualInvoice/GetOpenOrCreateInvoicePeriod/",
												 new ManualInvoiceGetOpenOrCreateInvoicePeriodParameter() { OFF_Id = OFF_Id, REG_Id = REG_Id, USR_Id = USR_Id, IsManualCorrection = IsManualCorrection });
		}

		/// <summary>
		/// INH_InvoiceDate is a NodaTime LocalDate, a calendar date with no time of day or time
		/// zone, so no time or offset is sent with it.
		/// </summary>
		public DataSet SaveInvoiceHeader(int OFF_Id, int INH_Id, int USR_Id, int CUS_Id, int INP_Id, int CUR_Id, int CPR_Id, bool IsManualCorrection, string CUS_Reference, LocalDate INH_InvoiceDate, string INH_Text)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesManualInvoice/SaveInvoiceHeader/",
													  new ManualInvoiceSaveInvoiceHeaderParameter() { OFF_Id = OFF_Id, INH_Id = INH_Id, USR_Id = USR_Id, CUS_Id = CUS_Id, INP_Id = INP_Id, CUR_Id = CUR_Id, CPR_Id = CPR_Id, IsManualCorrection = IsManualCorrection, CUS_Reference = CUS_Reference, INH_InvoiceDate = INH_InvoiceDate, INH_Text = INH_Text });
		}

		/// <summary>
		/// Quantity, unit price and amount are forwarded separately, and nothing here derives one
		/// from the others. For example, quantity 2 and price 10 with amount 15 are sent exactly as
		/// 2, 10 and 15.
		/// </summary>
		public bool AddRow(int OFF_Id, int INH_Id, int INI_Id, string IRM_Descr, Decimal IRM_UnitQuantity, Decimal IRM_UnitPrice, Decimal IRM_Amount)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesManualInvoice/AddRow/",
											  new ManualInvoiceAddRowParameter() { OFF_Id = OFF_Id, INH_Id = INH_Id, INI_Id = INI_Id, IRM_Descr = IRM_Descr, IRM_UnitQuantity = IRM_UnitQuantity, IRM_UnitPrice = IRM_UnitPrice, IRM_Amount = IRM_Amount });
		}

		/// <summary>
		/// ApplyFee is an int, not a bool, and is forwarded without a range check.
		/// </summary>
		public bool CompleteInvoiceHeader(int OFF_Id, int INH_Id, int CUS_Id, bool IsManualCorrection, int ApplyFee, string INH_Text, LocalDate INH_InvoiceDate)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesManualInvoice/CompleteInvoiceHeader/",
											  new ManualInvoiceCompleteInvoiceHeaderParameter() { OFF_Id = OFF_Id, INH_Id = INH_Id, CUS_Id = CUS_Id, IsManualCorrection = IsManualCorrection, ApplyFee = ApplyFee, INH_Text = INH_Text, INH_InvoiceDate = INH_InvoiceDate });
		}

		public bool ClearRows(int OFF_Id, int INH_Id)
		{
			return _callerBase.RestCall<bool>("/EconomyInvoicesManualInvoice/ClearRows/",
											  new ManualInvoiceClearRowsParameter() { OFF_Id = OFF_Id, INH_Id = INH_Id });
		}

		public InvoiceHeader GetSingle(int OFF_Id, int INH_Id)
		{
			return _callerBase.RestCall<InvoiceHeader>("/EconomyInvoicesManualInvoice/GetSingle/",
												 new ManualInvoiceGetSingleParameter() { OFF_Id = OFF_Id, INH_Id = INH_Id });
		}
	}
}
