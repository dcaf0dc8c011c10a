/*
 * Holds one addition line tied to a supplier bill by SBA_SBI_Id, with a value, standard and
 * customer amounts, a description and several related ids. LoadAsSearchResult reads the value,
 * type id and two optional links. Load calls it first and then reads the region, currency,
 * supplier, bill and amount columns.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class SupplierBillAddition : ModelBase
    {
        #region Properties
        public int SBA_Id { get; set; }
        public int SBA_BAT_Id { get; set; }
        public int SBA_EMP_Id { get; set; }
        public int SBA_VHC_Id { get; set; }
        public int SBA_REG_Id { get; set; }
        public int SBA_CUR_Id { get; set; }

        public decimal SBA_Value { get; set; }
        public decimal SBA_Amount_Standard { get; set; }
        public decimal SBA_Amount_Customer { get; set; }

        public string SBA_Descr { get; set; }

        /// <summary>
        /// Neither loader sets ResourceName or BAT_Name, so they stay null unless other code
        /// assigns them.
        /// </summary>
        public string ResourceName { get; set; }

        public string BAT_Name { get; set; }
        /// <summary>
        /// Declared int?, so unlike the other ids it can hold null; Load reads it through
        /// Util.CheckForNullableInteger.
        /// </summary>
        public int? SBA_SUP_Id { get; set; }
        public int SBA_SBI_Id { get; set; }

        #endregion Properties

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SBA_Id = (int)dr["SBA_Id"];
            SBA_Value = (decimal)dr["SBA_Value"];
            SBA_BAT_Id = (int)dr["SBA_BAT_Id"];
            SBA_EMP_Id = Util.CheckForNullInteger(dr["SBA_EMP_Id"]);
            SBA_VHC_Id = Util.CheckForNullInteger(dr["SBA_VHC_Id"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            SBA_REG_Id = Util.CheckForNullInteger(dr["SBA_REG_Id"]);
            SBA_CUR_Id = Util.CheckForNullInteger(dr["SBA_CUR_Id"]);
            SBA_Descr = Util.CheckForNullString(dr["SBA_Descr"]);
            SBA_SUP_Id = Util.CheckForNullableInteger(dr["SBA_SUP_Id"]);
            // The bill link and both amounts are cast directly, so the row must carry non-null
            // values of exactly int and decimal.
            SBA_SBI_Id = (int)dr["SBA_SBI_Id"];
            SBA_Amount_Standard = (decimal)dr["SBA_Amount_Standard"];
            SBA_Amount_Customer = (decimal)dr["SBA_Amount_Customer"];
        }
    }
}
