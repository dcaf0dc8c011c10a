/*
 * Holds one SBI_ bill row together with SCO_ and SUP_ columns, copied by the DataRow constructor
 * from same-named columns through the Util null-check helpers. The empty constructor is for
 * filling by setters. Instances are gathered in ResultContainer.SupplierBills.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class SupplierBill
    {
        public int SBI_Id { get; set; }
        public int SBI_BillNo { get; set; }
        public DateTime SBI_BillDate { get; set; }
        /// <summary>
        /// The transport, addition, tax, rounding and total amounts are read separately. This class
        /// never checks that the parts add up to SBI_Total.
        /// </summary>
        public decimal SBI_TransportAmount { get; set; }
        public decimal SBI_AdditionAmount { get; set; }
        public decimal SBI_TotalTax { get; set; }
        public decimal SBI_RoundAmount { get; set; }
        public decimal SBI_Total { get; set; }
        public int SCO_Id { get; set; }
        public string SCO_Code { get; set; }
        public string SCO_Name { get; set; }
        public int SUP_Id { get; set; }
        public string SUP_Code { get; set; }
        public string SUP_Name { get; set; }

        public SupplierBill()
        {
        }

        /// <summary>
        /// Throws ArgumentException from the DataRow indexer whenever the row's table lacks any of
        /// these keys, including the SCO_ and SUP_ ones, so the feeding query must supply both
        /// groups.
        /// </summary>
        public SupplierBill(DataRow dr)
        {
            this.SBI_Id = Util.CheckForNullInteger(dr["SBI_Id"]);
            this.SBI_BillNo = Util.CheckForNullInteger(dr["SBI_BillNo"]);
            this.SBI_BillDate = Util.CheckForNullDate(dr["SBI_BillDate"]);
            this.SBI_TransportAmount = Util.CheckForNullDecimal(dr["SBI_TransportAmount"]);
            this.SBI_AdditionAmount = Util.CheckForNullDecimal(dr["SBI_AdditionAmount"]);
            this.SBI_TotalTax = Util.CheckForNullDecimal(dr["SBI_TotalTax"]);
            this.SBI_RoundAmount = Util.CheckForNullDecimal(dr["SBI_RoundAmount"]);
            this.SBI_Total = Util.CheckForNullDecimal(dr["SBI_Total"]);
            this.SCO_Id = Util.CheckForNullInteger(dr["SCO_Id"]);
            this.SCO_Code = Util.CheckForNullString(dr["SCO_Code"]);
            this.SCO_Name = Util.CheckForNullString(dr["SCO_Name"]);
            this.SUP_Id = Util.CheckForNullInteger(dr["SUP_Id"]);
            this.SUP_Code = Util.CheckForNullString(dr["SUP_Code"]);
            this.SUP_Name = Util.CheckForNullString(dr["SUP_Name"]);
        }
    }
}
