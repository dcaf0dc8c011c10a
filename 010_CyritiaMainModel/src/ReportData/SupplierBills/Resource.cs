/*
 * Base for report objects that carry the yearly totals of a supplier bill: invoiced amount, price,
 * tax, PRI and RCU resource values and fuel extra, each in a standard and a customer form. The
 * class is abstract and declares no constructor, so the totals are filled by calling
 * LoadYearlySummaryValues on an instance of a derived type.
 */
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
	public abstract class Resource 
	{
		public decimal YearlyTotalSBR_InvoicedAmount_Standard;
		public decimal YearlyTotalSBR_InvoicedAmount_Customer;

		public decimal YearlyTotalPRI_Price_Standard;
		public decimal YearlyTotalPRI_Price_Customer;

		public decimal YearlyTotalPRI_Tax_Standard;		
		public decimal YearlyTotalPRI_Tax_Customer;		

		public decimal YearlyTotalPRI_ResourceValue_Standard;
		public decimal YearlyTotalPRI_ResourceValue_Customer;

		public decimal YearlyTotalRCU_ResourceValue_Standard;
		public decimal YearlyTotalRCU_ResourceValue_Customer;

		public decimal YearlyTotalPRI_FuelExtra_Standard;
		public decimal YearlyTotalPRI_FuelExtra_Customer;

		/// <summary>
		/// Reads twelve decimal columns whose names lack the YearlyTotal prefix, e.g.
		/// PRI_Tax_Standard into YearlyTotalPRI_Tax_Standard. Each is a direct cast, so a DBNull
		/// throws InvalidCastException and leaves the fields assigned before it already changed.
		/// </summary>
		public void LoadYearlySummaryValues(System.Data.DataRow dr)
		{
			YearlyTotalSBR_InvoicedAmount_Standard = (decimal)dr["SBR_InvoicedAmount_Standard"];
			YearlyTotalSBR_InvoicedAmount_Customer = (decimal)dr["SBR_InvoicedAmount_Customer"];

			YearlyTotalPRI_Price_Standard = (decimal)dr["PRI_Price_Standard"];
			YearlyTotalPRI_Price_Customer = (decimal)dr["PRI_Price_Customer"];

			YearlyTotalPRI_Tax_Standard = (decimal)dr["PRI_Tax_Standard"];
			YearlyTotalPRI_Tax_Customer = (decimal)dr["PRI_Tax_Customer"];

			YearlyTotalPRI_ResourceValue_Standard = (decimal)dr["PRI_ResourceValue_Standard"];
			YearlyTotalPRI_ResourceValue_Customer = (decimal)dr["PRI_ResourceValue_Customer"];

			YearlyTotalRCU_ResourceValue_Standard = (decimal)dr["RCU_ResourceValue_Standard"];
			YearlyTotalRCU_ResourceValue_Customer = (decimal)dr["RCU_ResourceValue_Customer"];

			YearlyTotalPRI_FuelExtra_Standard = (decimal)dr["PRI_FuelExtra_Standard"];
			YearlyTotalPRI_FuelExtra_Customer = (decimal)dr["PRI_FuelExtra_Customer"];
		}
	}
}
