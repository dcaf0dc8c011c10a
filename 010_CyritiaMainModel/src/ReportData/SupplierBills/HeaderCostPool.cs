/*
 * Reads one HEADERCOSTPOOL row into a per-bill cost pool total. OFF_Id and SBI_Id are cast
 * directly and throw on DBNull, while the pool id, name, description and SumPrice go through the
 * Util null checks.
 */
using System.Data;

using Cyritia.Main.Utility;


namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class HeaderCostPool
    {
        public int OFF_Id;
        public int SBI_Id;
        public int CCP_Id;
        public string CCP_Name;
        public string CCP_Descr;
        public decimal SumPrice;

        /// <summary>
        /// Leaves every field at its default value.
        /// </summary>
        public HeaderCostPool()
        {

        }

        public HeaderCostPool(DataRow dr)
        {
            Load(dr);
        }

        private void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SBI_Id = (int)dr["SBI_Id"];
            CCP_Id = Util.CheckForNullInteger(dr["CCP_Id"]);
            CCP_Name = Util.CheckForNullString(dr["CCP_Name"]);
            CCP_Descr = Util.CheckForNullString(dr["CCP_Descr"]);
            SumPrice = Util.CheckForNullDecimal(dr["SumPrice"]);
        }
    }
}
