/*
 * Holds one invoice-level record read from an ADO.NET DataRow, with one property per result column
 * under the same name. The DataRow constructor copies each column through the Util.CheckForNull*
 * helper that matches the property's type. The parameterless constructor leaves every property at
 * its default (0, null or DateTime.MinValue) for callers that fill the object themselves. No value
 * is derived here, and none is checked against another.
 */
using System;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class InvoiceHeader
    {
        public int INH_Id { get; set; }
        public int INH_InvoiceNo { get; set; }
        /// <summary>
        /// DateTime is not nullable, so an absent date shows up as whatever CheckForNullDate gives
        /// back; test for that value rather than for null.
        /// </summary>
        public DateTime INH_InvoiceDate { get; set; }
        public int INP_PeriodNo { get; set; }
        public DateTime INP_InvoiceUntilDate { get; set; }
        public string IPT_Name { get; set; }
        public int INH_INH_Id_Referer { get; set; }
        public int CUS_Id { get; set; }
        public string CUS_CustomerCode { get; set; }
        public string CPR_Name { get; set; }
        public string INH_OCRNumber { get; set; }
        public DateTime INH_CreateDate { get; set; }
        public DateTime INH_AccountingDate { get; set; }
        public DateTime INH_MaturityDate { get; set; }
        /// <summary>
        /// The six amounts are copied as stored. Nothing here recomputes AmountPayable from Total
        /// and Tax, so a row whose figures disagree keeps them as they are.
        /// </summary>
        public decimal AdminFee { get; set; }
        public decimal FuelExtra { get; set; }
        public decimal Total { get; set; }
        public decimal Tax { get; set; }
        public decimal AmountPayable { get; set; }
        public decimal DirectExpense { get; set; }


        public InvoiceHeader()
        { }

        /// <summary>
        /// Every column is looked up by its name as a string, so the source table must contain all
        /// twenty of them. DataRow's indexer throws ArgumentException for a column the table does
        /// not have, and the object is then never created. Renaming a property does not change the
        /// column it reads.
        /// </summary>
        public InvoiceHeader(DataRow dr)
        {
            INH_Id = Util.CheckForNullInteger(dr["INH_Id"]);
            INH_InvoiceNo = Util.CheckForNullInteger(dr["INH_InvoiceNo"]);
            INH_InvoiceDate = Util.CheckForNullDate(dr["INH_InvoiceDate"]);
            INP_PeriodNo = Util.CheckForNullInteger(dr["INP_PeriodNo"]);
            INP_InvoiceUntilDate = Util.CheckForNullDate(dr["INP_InvoiceUntilDate"]);
            IPT_Name = Util.CheckForNullString(dr["IPT_Name"]);
            INH_INH_Id_Referer = Util.CheckForNullInteger(dr["INH_INH_Id_Referer"]);
            CUS_Id = Util.CheckForNullInteger(dr["CUS_Id"]);
            CUS_CustomerCode = Util.CheckForNullString(dr["CUS_CustomerCode"]);
            CPR_Name = Util.CheckForNullString(dr["CPR_Name"]);
            INH_OCRNumber = Util.CheckForNullString(dr["INH_OCRNumber"]);
            INH_CreateDate = Util.CheckForNullDate(dr["INH_CreateDate"]);
            INH_AccountingDate = Util.CheckForNullDate(dr["INH_AccountingDate"]);
            INH_MaturityDate = Util.CheckForNullDate(dr["INH_MaturityDate"]);
            AdminFee = Util.CheckForNullDecimal(dr["AdminFee"]);
            FuelExtra = Util.CheckForNullDecimal(dr["FuelExtra"]);
            Total = Util.CheckForNullDecimal(dr["Total"]);
            Tax = Util.CheckForNullDecimal(dr["Tax"]);
            AmountPayable = Util.CheckForNullDecimal(dr["AmountPayable"]);
            DirectExpense = Util.CheckForNullDecimal(dr["DirectExpense"]);

        }

    }
}
