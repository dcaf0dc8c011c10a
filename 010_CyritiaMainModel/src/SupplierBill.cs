/*
 * Maps one supplier bill row, joined with supplier code and name, period state and export flags,
 * into properties through Load. Amounts come in pairs, one plain and one with a _Customer suffix,
 * and each value is read from its own column. There is no constructor, so the string properties
 * stay null until Load runs.
 */
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBill : ModelBase
    {
        #region Properties
        public int SBI_Id { get; set; }
        public int SBI_SUP_Id { get; set; }
        public int SBI_SBP_Id { get; set; }
        public int SBI_SCO_Id { get; set; }
        public int SBI_BillNo { get; set; }
        public string SUP_Code { get; set; }
        public string SUP_Name { get; set; }
        public DateTime SBI_CreateDate { get; set; }
        /// <summary>
        /// Payable and the other amounts are unboxed with decimal casts, so the query must return
        /// them as decimal columns. An int or double column would throw InvalidCastException.
        /// </summary>
        public decimal Payable { get; set; }
        public decimal SBI_Total { get; set; }

        public decimal SBI_TransportAmount { get; set; }
        public decimal SBI_AdditionAmount { get; set; }

        public decimal Payable_Customer { get; set; }
        public decimal SBI_Total_Customer { get; set; }

        public decimal SBI_TransportAmount_Customer { get; set; }
        public decimal SBI_AdditionAmount_Customer { get; set; }


        /// <summary>
        /// The SBP_ fields are read from period columns in the same joined row that Load receives.
        /// </summary>
        public bool SBP_Closed { get; set; }
        public int SBP_SPT_Id { get; set; }
        public bool Export { get; set; }
        public bool Printer { get; set; }
        public string ExportType { get; set; }

        public int SBI_FSF_Id { get; set; }

        public int SBI_CUR_Id { get; set; }
        #endregion Properties

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SBI_Id = (int)dr["SBI_Id"];
            SBI_SUP_Id = Util.CheckForNullInteger(dr["SBI_SUP_Id"]);
            SBI_SBP_Id = Util.CheckForNullInteger(dr["SBI_SBP_Id"]);
            SBI_SCO_Id = Util.CheckForNullInteger(dr["SBI_SCO_Id"]);
            SBI_BillNo = (int)dr["SBI_BillNo"];
            SUP_Code = (string)dr["SUP_Code"];
            SUP_Name = (string)dr["SUP_Name"];
            SBI_CreateDate = (DateTime)dr["SBI_CreateDate"];
            Payable = (decimal)dr["Payable"];
            SBI_Total = (decimal)dr["SBI_Total"];
            SBI_TransportAmount = (decimal)dr["SBI_TransportAmount"];
            SBI_AdditionAmount = (decimal)dr["SBI_AdditionAmount"];
            Payable_Customer = (decimal)dr["Payable_Customer"];
            SBI_Total_Customer = (decimal)dr["SBI_Total_Customer"];
            SBI_TransportAmount_Customer = (decimal)dr["SBI_TransportAmount_Customer"];
            SBI_AdditionAmount_Customer = (decimal)dr["SBI_AdditionAmount_Customer"];
            SBP_Closed = (bool)dr["SBP_Closed"];
            SBP_SPT_Id = (int)dr["SBP_SPT_Id"];
            // Export and Printer go through Util.CheckForNullBool, while SBP_Closed above is cast
            // directly and must be non-null.
            Export = Util.CheckForNullBool(dr["Export"]);
            Printer = Util.CheckForNullBool(dr["Printer"]);
            ExportType = (string)dr["ExportType"];
            SBI_FSF_Id = Util.CheckForNullInteger(dr["SBI_FSF_Id"]);
            SBI_CUR_Id = Util.CheckForNullInteger(dr["SBI_CUR_Id"]);
        }
    }
}
