using NodaTime;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
	/// <summary>
	/// Addition wrapper class for supplier bill.
	/// </summary>
	public class BillAddition
	{
        /// <summary>
        /// OFF_Id.
        /// </summary>
        public int OFF_Id { get; set; }
        /// <summary>
        /// SBI_Id.
        /// </summary>
        public int SBI_Id { get; set; }
        /// <summary>
        /// SBA_Id.
        /// </summary>
        public int SBA_Id { get; set; }
        /// <summary>
        /// SBA_SBI_Id.
        /// </summary>
        public int SBA_SBI_Id { get; set; }
        /// <summary>
        /// SBA_BAT_Id.
        /// </summary>
        public int SBA_BAT_Id { get; set; }
        /// <summary>
        /// SBA_EMP_Id.
        /// </summary>
        public int SBA_EMP_Id { get; set; }
        /// <summary>
        /// SBA_VHC_Id.
        /// </summary>
        public int SBA_VHC_Id { get; set; }
        /// <summary>
        /// SBA_CUR_Id.
        /// </summary>
        public int SBA_CUR_Id { get; set; }
        /// <summary>
        /// SBA_Value.
        /// </summary>
        public decimal SBA_Value { get; set; }
        /// <summary>
        /// SBA_Amount_Standard.
        /// </summary>
        public decimal SBA_Amount_Standard { get; set; }
        /// <summary>
        /// SBA_Amount_Customer.
        /// </summary>
        public decimal SBA_Amount_Customer { get; set; }
        /// <summary>
        /// SBA_TaxRate.
        /// </summary>
        public decimal SBA_TaxRate { get; set; }
        /// <summary>
        /// SBA_Descr.
        /// </summary>
        public string SBA_Descr { get; set; }

        /// <summary>
        /// BAT_Id.
        /// </summary>
        public int BAT_Id { get; set; }
        /// <summary>
        /// BAT_TAX_Id.
        /// </summary>
        public int BAT_TAX_Id { get; set; }
        /// <summary>
        /// BAT_Name.
        /// </summary>
        public string BAT_Name { get; set; }
        /// <summary>
        /// BAT_Descr.
        /// </summary>
        public string BAT_Descr { get; set; }

        /// <summary>
        /// PBA_Id.
        /// </summary>
        public int PBA_Id { get; set; }
        /// <summary>
        /// PBA_OSC_Id.
        /// </summary>
        public int PBA_OSC_Id { get; set; }
        /// <summary>
        /// PBA_ScheduleDate.
        /// </summary>
        public LocalDate? PBA_ScheduleDate { get; set; }
        /// <summary>
        /// TAX_Id.
        /// </summary>

        public int TAX_Id { get; set; }
        /// <summary>
        /// TAX_Name.
        /// </summary>
        public string TAX_Name { get; set; }
        /// <summary>
        /// TAX_Code.
        /// </summary>
        public string TAX_Code { get; set; }
        /// <summary>
        /// TAX_Descr.
        /// </summary>
        public string TAX_Descr { get; set; }
        /// <summary>
        /// TAX_Taxrate.
        /// </summary>
        public decimal TAX_Taxrate { get; set; }

        /// <summary>
        /// RLO_TotalDownPayment.
        /// </summary>
        public decimal? RLO_TotalDownPayment { get; set; }
        /// <summary>
        /// RLO_Balance.
        /// </summary>
        public decimal? RLO_Balance { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public BillAddition()
		{
		}
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="dr"></param>
		public BillAddition(DataRow dr)
		{
			// Fills the addition together with its type, tax and down payment columns from one
			// joined row.
			Load(dr);
		}
		private void Load(DataRow dr)
		{
            // These three groups of direct casts need a row where the addition, its addition type
            // and its tax rate are all present.
            OFF_Id = (int)dr["OFF_Id"];
            SBI_Id = (int)dr["SBI_Id"];
            SBA_Id = (int)dr["SBA_Id"];
            SBA_SBI_Id = (int)dr["SBA_SBI_Id"];
            SBA_BAT_Id = (int)dr["SBA_BAT_Id"];
            // Employee, vehicle and currency are read through CheckForNullInteger because those
            // ids may be NULL.
            SBA_EMP_Id = Util.CheckForNullInteger(dr["SBA_EMP_Id"]);
            SBA_VHC_Id = Util.CheckForNullInteger(dr["SBA_VHC_Id"]);
            SBA_CUR_Id = Util.CheckForNullInteger(dr["SBA_CUR_Id"]);
            SBA_Value = (decimal)dr["SBA_Value"];
            // The standard and customer amounts go through CheckForNullDecimal because they may be
            // NULL, while SBA_Value and SBA_TaxRate are cast directly and must never be NULL.
            SBA_Amount_Standard = Util.CheckForNullDecimal(dr["SBA_Amount_Standard"]);
            SBA_Amount_Customer = Util.CheckForNullDecimal(dr["SBA_Amount_Customer"]);
            // SBA_TaxRate and TAX_Taxrate are two separate columns and are both kept.
            SBA_TaxRate = (decimal)dr["SBA_TaxRate"];
            SBA_Descr = (string)dr["SBA_Descr"];

			// The PBA columns all use null-tolerant reads, so a row with no matching PBA record
			// still loads.
			PBA_Id = Util.CheckForNullInteger(dr["PBA_Id"]);
			PBA_OSC_Id = Util.CheckForNullInteger(dr["PBA_OSC_Id"]);
			// The schedule date stays null as LocalDate? when the column holds no date.
			PBA_ScheduleDate = Util.CheckForNullableLocalDate(dr["PBA_ScheduleDate"]);

            BAT_Id = (int)dr["BAT_Id"];
            BAT_TAX_Id = (int)dr["BAT_TAX_Id"];
            BAT_Name = (string)dr["BAT_Name"];
            BAT_Descr = (string)dr["BAT_Descr"];

            TAX_Id = (int)dr["TAX_Id"];
            TAX_Name = (string)dr["TAX_Name"];
            TAX_Code = (string)dr["TAX_Code"];
            TAX_Descr = (string)dr["TAX_Descr"];
            TAX_Taxrate = (decimal)dr["TAX_Taxrate"];

            // The down payment total and balance are read from the unprefixed columns
            // TotalDownPayment and Balance, and stay null rather than zero when those are NULL.
            RLO_TotalDownPayment = Util.CheckForNullableDecimal(dr["TotalDownPayment"]);
            RLO_Balance = Util.CheckForNullableDecimal(dr["Balance"]);

        }
	}
}
