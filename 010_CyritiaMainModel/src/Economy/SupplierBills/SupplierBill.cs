/*
 * SearchModes starts at PeriodId = 0, so an unset mode means PeriodId.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Economy.SupplierBills
{
	public class SupplierBill
	{
		public SupplierBill() { }

		#region SearchModes enum

		public enum SearchModes : int
		{
			PeriodId = 0,
			SupplierName = 1,
			SameAsPrev = 2,
			SubcontractorName = 3,
			BillNumber = 4,
		}

		#endregion
	}
}
