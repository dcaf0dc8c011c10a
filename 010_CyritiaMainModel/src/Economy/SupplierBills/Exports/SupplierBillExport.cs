/*
 * Holds the supplier-bill CodeType; it lacks CostPool, so InvoicePaymentCondition is 7 here but 8
 * in InvoiceExport.CodeType.
 */
using NodaTime;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Model.Economy.SupplierBills.Exports
{
	public class SupplierBillExport
	{
		public SupplierBillExport() { }

		#region CodeType enum

		public enum CodeType : int
		{
			Tax = 0,
			Region = 1,
			EconomicUnit1 = 2,
			EconomicUnit2 = 3,
			EconomicUnit3 = 4,
			EconomicUnit4 = 5,
			EconomicUnit5 = 6,
			InvoicePaymentCondition = 7
		}

		#endregion
	}
}
