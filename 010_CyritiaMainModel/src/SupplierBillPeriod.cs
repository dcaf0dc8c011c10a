/*
 * Carries one bill period row with its type name, an employee name, creation and end dates, closed
 * state, turnover and payable totals, and an optional region, all filled by Load in one pass.
 * There is no constructor or search variant, so the fields stay at their defaults until Load runs.
 */
using Cyritia.Main.Utility;
using NodaTime;
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBillPeriod : ModelBase
    {
        #region Properties

        public int SBP_Id { get; set; }
        public string SPT_Name { get; set; }
        public string EMP_Name { get; set; }
        public DateTime SBP_CreateDate { get; set;}
        public LocalDate SBP_EndDate { get; set; }
        public bool SBP_Closed { get; set; }
        public int SBP_SPT_Id { get; set; }
        public decimal Turnover { get; set; }
        public decimal Payable { get; set; }

        public string REG_Name { get; set; }
        public int REG_Id { get; set; }

        #endregion Properties

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SBP_Id = (int)dr["SBP_Id"];
            SPT_Name = (string)dr["SPT_Name"];
            EMP_Name = (string)dr["EMP_Name"];
            SBP_CreateDate = (DateTime)dr["SBP_CreateDate"];
            // SBP_EndDate is a non-nullable LocalDate, so it is read through
            // Util.CheckForNullLocalDate rather than the nullable variant used on Supplier.
            SBP_EndDate = Util.CheckForNullLocalDate(dr["SBP_EndDate"]);
            SBP_Closed = (bool)dr["SBP_Closed"];
            SBP_SPT_Id = (int)dr["SBP_SPT_Id"];
            // Both totals are unboxed as decimal, so the query must return decimal columns.
            Turnover = (decimal)dr["Turnover"];
            Payable = (decimal)dr["Payable"];
            REG_Name = Util.CheckForNullString(dr["REG_Name"]);
            // REG_Id is read from the SBP_REG_Id column, not from a column named REG_Id.
            REG_Id = Util.CheckForNullInteger(dr["SBP_REG_Id"]);
        }
    }
}
