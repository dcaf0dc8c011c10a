/*
 * Flattens what is read for exporting one bill of a period: the bill id and number, the period id,
 * dates and type, the region, and both the SUP_ and SCO_ email addresses and report ids. Load
 * reads all of it from a single joined row. The email columns go through Util.CheckForNullString,
 * while the ids, bill number and create date are cast and so must be non-null.
 */
using Cyritia.Main.Utility;
using NodaTime;
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBillPeriodExportSupplierBill : ModelBase
    {
        #region Properties

        public int SBI_Id { get; set; }
        public int SBI_SBP_Id { get; set; }
        public DateTime SBI_CreateDate { get; set; }
        public LocalDate SBP_EndDate { get; set; }
        public int SBP_SPT_Id { get; set; }

        public int SBP_REG_Id { get; set; }

        public int SBI_BillNo { get; set; }

        /// <summary>
        /// Supplier and subcontractor addresses sit side by side on one row, and Load reads all
        /// four the same way.
        /// </summary>
        public string SUP_EmailAddress { get; set; }
        public string SUP_EmailAddressSupplierBill { get; set; }
        public string SCO_EmailAddress { get; set; }
        public string SCO_EmailAddressSupplierBill { get; set; }
        public int SUP_REP_Id_SupplierBill { get; set; }
        public int SCO_REP_Id_SupplierBill { get; set; }

        #endregion Properties

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SBI_Id = (int)dr["SBI_Id"];
            SBI_SBP_Id = (int)dr["SBI_SBP_Id"];
            SBI_CreateDate = (DateTime)dr["SBI_CreateDate"];
            // Non-nullable LocalDate, read through Util.CheckForNullLocalDate.
            SBP_EndDate = Util.CheckForNullLocalDate(dr["SBP_EndDate"]);
            SBP_SPT_Id = (int)dr["SBP_SPT_Id"];
            SBP_REG_Id = Util.CheckForNullInteger(dr["SBP_REG_Id"]);
            SBI_BillNo = (int)dr["SBI_BillNo"];
            SUP_EmailAddress = Util.CheckForNullString(dr["SUP_EmailAddress"]);
            SUP_EmailAddressSupplierBill = Util.CheckForNullString(dr["SUP_EmailAddressSupplierBill"]);
            SCO_EmailAddress = Util.CheckForNullString(dr["SCO_EmailAddress"]);
            SCO_EmailAddressSupplierBill = Util.CheckForNullString(dr["SCO_EmailAddressSupplierBill"]);
            // These two report ids are cast directly, so the query must supply a non-null int for
            // both.
            SUP_REP_Id_SupplierBill = (int)dr["SUP_REP_Id_SupplierBill"];
            SCO_REP_Id_SupplierBill = (int)dr["SCO_REP_Id_SupplierBill"];
        }
    }
}
