/*
 * Forwards invoice summary queries through a shared ICallerBase to routes under
 * "/EconomyInvoicesInvoiceSummary/". There is one search that returns typed customer rows, and two
 * print calls that return DataSets: one for a header and one for the data of a single CUS_Id. The
 * methods share no state and do not call each other, so a caller that needs both header and data
 * makes PrintGetHeader and PrintGetData as two separate calls.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
	public class InvoiceSummary : IInvoiceSummary
	{
		private readonly ICallerBase _callerBase;

		public InvoiceSummary(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		/// <summary>
		/// The six IPT_ flags are independent bools, each copied to the property of the same name.
		/// Passing all of them false is forwarded as is, with no check here that at least one is
		/// set.
		/// </summary>
		public List<InvoiceSummaryCustomerData> SearchCustomers2(int OFF_Id, System.DateTime DateFrom, System.DateTime DateTo, bool ExpiredOnly, bool IncludeOpen, bool IncludePayed, bool IPT_1_Invoice, bool IPT_2_Correction, bool IPT_3_Interest, bool IPT_4_Manual, bool IPT_5_ManualCorrection, bool IPT_6_Kickback, int REG_Id)
		{
			return _callerBase.RestCall<List<InvoiceSummaryCustomerData>>("/EconomyInvoicesInvoiceSummary/SearchCustomers2/",
																		  new InvoiceSummarySearchCustomers2Parameter() { OFF_Id = OFF_Id, DateFrom = DateFrom, DateTo = DateTo, ExpiredOnly = ExpiredOnly, IncludeOpen = IncludeOpen, IncludePayed = IncludePayed, IPT_1_Invoice = IPT_1_Invoice, IPT_2_Correction = IPT_2_Correction, IPT_3_Interest = IPT_3_Interest, IPT_4_Manual = IPT_4_Manual, IPT_5_ManualCorrection = IPT_5_ManualCorrection, IPT_6_Kickback = IPT_6_Kickback, REG_Id = REG_Id });
		}

		public DataSet PrintGetHeader(int OFF_Id, int CUS_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceSummary/PrintGetHeader/",
												 new InvoiceSummaryPrintGetHeaderParameter() { OFF_Id = OFF_Id, CUS_Id = CUS_Id });
		}

		/// <summary>
		/// Takes the same filters as SearchCustomers2 plus CUS_Id, DaysExpired and
		/// IncludeReminders. DaysExpired is forwarded alongside ExpiredOnly without any check that
		/// the two agree.
		/// </summary>
		public DataSet PrintGetData(int OFF_Id, int CUS_Id, System.DateTime DateFrom, System.DateTime DateTo, bool ExpiredOnly, int DaysExpired, bool IncludeOpen, bool IncludePayed, bool IncludeReminders, bool IPT_1_Invoice, bool IPT_2_Correction, bool IPT_3_Interest, bool IPT_4_Manual, bool IPT_5_ManualCorrection, bool IPT_6_Kickback, int REG_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceSummary/PrintGetData/",
												 new InvoiceSummaryPrintGetDataParameter() { OFF_Id = OFF_Id, CUS_Id = CUS_Id, DateFrom = DateFrom, DateTo = DateTo, ExpiredOnly = ExpiredOnly, DaysExpired = DaysExpired, IncludeOpen = IncludeOpen, IncludePayed = IncludePayed, IncludeReminders = IncludeReminders, IPT_1_Invoice = IPT_1_Invoice, IPT_2_Correction = IPT_2_Correction, IPT_3_Interest = IPT_3_Interest, IPT_4_Manual = IPT_4_Manual, IPT_5_ManualCorrection = IPT_5_ManualCorrection, IPT_6_Kickback = IPT_6_Kickback, REG_Id = REG_Id });
		}
	}
}
