/*
 * Holds a resource credit for a delivery, with optional SHI, VHC, EMP and SCO ids and an optional
 * price, read from a DataRow.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class ResourceCredit
    {
        public int OFF_Id { get; set; }
        public int RCU_DEL_Id { get; set; }
        public int? RCU_SHI_Id { get; set; }
        public int? VHC_Id { get; set; }
        public int? EMP_Id { get; set; }
        public int? SCO_Id { get; set; }
        public decimal? Resource_Price { get; set; }

        public ResourceCredit()
        {

        }

        public ResourceCredit(System.Data.DataRow dr)
        {
            Load(dr);
        }

        /// <summary>
        /// Private; only the DataRow constructor calls it.
        /// </summary>
        private void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            // OFF_Id and the delivery id are cast directly and throw on DBNull; the rest go
            // through the nullable helpers into int? and decimal? properties.
            RCU_DEL_Id = (int)dr["RCU_DEL_Id"];
            RCU_SHI_Id = Util.CheckForNullableInteger(dr["RCU_SHI_Id"]);
            VHC_Id = Util.CheckForNullableInteger(dr["VHC_Id"]);
            EMP_Id = Util.CheckForNullableInteger(dr["EMP_Id"]);
            SCO_Id = Util.CheckForNullableInteger(dr["SCO_Id"]);
            Resource_Price = Util.CheckForNullableDecimal(dr["Resource_Price"]);
        }
    }
}
