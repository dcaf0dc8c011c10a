/*
 * Forwards one query through a shared ICallerBase. GetInvoices sends OFF_Id and INH_Id to
 * "/EconomyInvoicesRecalculateInvoicePrices/GetInvoices/" and returns the DataSet that RestCall
 * yields, with no recalculation done in this class.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.Invoices
{
	public class RecalculateInvoicePrices : IRecalculateInvoicePrices
	{
		private readonly ICallerBase _callerBase;

		public RecalculateInvoicePrices(ICallerBase callerBase)
		{
			_callerBase = callerBase;
		}

		public DataSet GetInvoices(int OFF_Id, int INH_Id)
		{
			return _callerBase.RestCall<DataSet>("/EconomyInvoicesRecalculateInvoicePrices/GetInvoices/",
															new RecalculateInvoicePricesGetInvoicesParameter() { OFF_Id = OFF_Id, INH_Id = INH_Id });
		}
	}
}
