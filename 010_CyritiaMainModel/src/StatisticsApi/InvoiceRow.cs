/*
 * Carries one invoice line from a DataRow. It repeats INH_Id, INH_InvoiceNo and INH_InvoiceDate,
 * so a line can be matched to an InvoiceHeader on INH_Id without a second lookup. Its DataRow
 * constructor copies twelve columns through the Util null-check helper that matches each
 * property's type.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class InvoiceRow
    {
        public int INR_Id { get; set; }
        public int INH_Id { get; set; }
        public int INH_InvoiceNo { get; set; }
        public DateTime INH_InvoiceDate { get; set; }
        /// <summary>
        /// The six INR_*_Id keys are independent integers read one by one. Nothing here requires
        /// exactly one of them to be set.
        /// </summary>
        public int INR_DEL_Id { get; set; }
        public int INR_PIT_Id { get; set; }
        public int INR_PAS_Id { get; set; }
        public int INR_PEX_Id { get; set; }
        public int INR_DEX_Id { get; set; }
        public int INR_DCO_Id { get; set; }
        public decimal Price { get; set; }
        public decimal FuelExtra { get; set; }

        public InvoiceRow()
        { }

        public InvoiceRow(DataRow dr)
        {
            INR_Id = Util.CheckForNullInteger(dr["INR_Id"]);
            INH_Id = Util.CheckForNullInteger(dr["INH_Id"]);
            INH_InvoiceNo = Util.CheckForNullInteger(dr["INH_InvoiceNo"]);
            INH_InvoiceDate = Util.CheckForNullDate(dr["INH_InvoiceDate"]);
            INR_DEL_Id = Util.CheckForNullInteger(dr["INR_DEL_Id"]);
            INR_PIT_Id = Util.CheckForNullInteger(dr["INR_PIT_Id"]);
            INR_PAS_Id = Util.CheckForNullInteger(dr["INR_PAS_Id"]);
            INR_PEX_Id = Util.CheckForNullInteger(dr["INR_PEX_Id"]);
            INR_DEX_Id = Util.CheckForNullInteger(dr["INR_DEX_Id"]);
            INR_DCO_Id = Util.CheckForNullInteger(dr["INR_DCO_Id"]);
            Price = Util.CheckForNullDecimal(dr["Price"]);
            FuelExtra = Util.CheckForNullDecimal(dr["FuelExtra"]);
        }
    }
}
