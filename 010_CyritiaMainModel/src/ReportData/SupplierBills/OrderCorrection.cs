/*
 * Holds one correction comment on a delivery, with the CCU, RCU, SBR, SHI and PAS ids that go with
 * it, copied from a DataRow.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class OrderCorrection
    {
        public int CCU_Id;
        public int RCU_Id;
        public int SBR_Id;
        public int DEL_Id;
        public int SHI_Id;
        public int PAS_Id;

        public int OFF_Id { get; set; }

        public string DCO_Comment;
        public string CTY_Name;

        public OrderCorrection()
        {
            
        }

        public OrderCorrection(System.Data.DataRow dr)
        {
            Load(dr);
        }

        private void Load(System.Data.DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            RCU_Id = (int)dr["RCU_Id"];
            SBR_Id = (int)dr["SBR_Id"];
            CCU_Id = (int)dr["CCU_Id"];
            // The delivery id comes from the DCO_DEL_Id column, not from a column named DEL_Id.
            DEL_Id = (int)dr["DCO_DEL_Id"];
            SHI_Id = (int)dr["SHI_Id"];
            // Only PAS_Id and CTY_Name go through null helpers; the other casts throw on DBNull.
            PAS_Id = Util.CheckForNullInteger(dr["PAS_Id"]);
            DCO_Comment = (string)dr["DCO_Comment"];
            CTY_Name = Util.CheckForNullString(dr["CTY_Name"]);
        }
    }
}
