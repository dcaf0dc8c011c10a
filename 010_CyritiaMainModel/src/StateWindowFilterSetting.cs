/*
 * Maps one filter setting row. SFS_SFI_Id ties it to a filter, and ModelBase's OFF_Id ties it to
 * an office. The hub, region, SFS_TRA_Id and type ids hold the criteria, and SFS_Checked holds the
 * setting's checked state.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class StateWindowFilterSetting : ModelBase
    {
        public int SFS_Id { get; set; }
        public int SFS_SFI_Id { get; set; }
        public int SFS_SFT_Id { get; set; }
        public int SFS_VHT_Id { get; set; }
        public int SFS_PST_Id { get; set; }
        public int SFS_PVT_Id { get; set; }
        public int SFS_HUB_Id_From { get; set; }
        public int SFS_HUB_Id_To { get; set; }
        public int SFS_REG_Id_Vehicle { get; set; }
        public int SFS_REG_Id_Driver { get; set; }
        public int SFS_REG_Id_Shipment { get; set; }
        public int SFS_TRA_Id { get; set; }
        public bool SFS_Checked { get; set; }

        public void Load(DataRow dr)
        {
            // OFF_Id, SFS_Id, SFS_SFI_Id, SFS_SFT_Id and SFS_Checked are cast directly. They throw
            // InvalidCastException on DBNull, so the query must always return values for these
            // five columns.
            OFF_Id = (int)dr["OFF_Id"];
            SFS_Id = (int)dr["SFS_Id"];
            SFS_SFI_Id = (int)dr["SFS_SFI_Id"];
            SFS_SFT_Id = (int)dr["SFS_SFT_Id"];
            // The nine remaining ids, from SFS_VHT_Id down to SFS_TRA_Id, are read through
            // Util.CheckForNullInteger instead of a direct cast.
            SFS_VHT_Id = Util.CheckForNullInteger(dr["SFS_VHT_Id"]);
            SFS_PST_Id = Util.CheckForNullInteger(dr["SFS_PST_Id"]);
            SFS_PVT_Id = Util.CheckForNullInteger(dr["SFS_PVT_Id"]);
            SFS_HUB_Id_From = Util.CheckForNullInteger(dr["SFS_HUB_Id_From"]);
            SFS_HUB_Id_To = Util.CheckForNullInteger(dr["SFS_HUB_Id_To"]);
            SFS_REG_Id_Vehicle = Util.CheckForNullInteger(dr["SFS_REG_Id_Vehicle"]);
            SFS_REG_Id_Driver = Util.CheckForNullInteger(dr["SFS_REG_Id_Driver"]);
            SFS_REG_Id_Shipment = Util.CheckForNullInteger(dr["SFS_REG_Id_Shipment"]);
            SFS_TRA_Id = Util.CheckForNullInteger(dr["SFS_TRA_Id"]);
            SFS_Checked = (bool)dr["SFS_Checked"];
        }
    }
}
