/*
 * Carries the totals for one tax code of a supplier bill, in standard and customer amounts; the
 * tax-inclusive totals are computed, not read from the row.
 */
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class HeaderTax
    {
        public int OFF_Id;
        public int SBI_Id;
        public int TAX_Id;

        public decimal TotalStandard;
        public decimal TotalTaxStandard;
        public decimal TotalIncTaxStandard;

        public decimal TotalCustomer;
        public decimal TotalTaxCustomer;
        public decimal TotalIncTaxCustomer;

        public HeaderTax()
		{

		}

		/// <summary>
		/// Starts an empty bucket for one tax code; SBI_Id and every total stay at the decimal
		/// default of zero.
		/// </summary>
		public HeaderTax(int OFF_Id, int TAX_Id)
		{
			this.OFF_Id = OFF_Id;
			this.TAX_Id = TAX_Id;
		}

		public HeaderTax(System.Data.DataRow dr)
		{
			Load(dr);
		}

		/// <summary>
		/// Private, so only the DataRow constructor fills an instance this way.
		/// </summary>
		private void Load(System.Data.DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			SBI_Id = (int)dr["SBI_Id"];
			TAX_Id = (int)dr["TAX_Id"];
			
			// standard
			TotalStandard = Util.CheckForNullDecimal(dr["SumPrice"]);
			TotalTaxStandard = Util.CheckForNullDecimal(dr["SumTax"]);
			// Derived, not read: a SumPrice of 100.00 plus a SumTax of 25.00 gives 125.00.
			TotalIncTaxStandard = TotalStandard + TotalTaxStandard;

			// customer
			TotalCustomer = Util.CheckForNullDecimal(dr["SumPriceCustomer"]);
			TotalTaxCustomer = Util.CheckForNullDecimal(dr["SumTaxCustomer"]);
			TotalIncTaxCustomer = TotalCustomer + TotalTaxCustomer;
		}
    }
}
