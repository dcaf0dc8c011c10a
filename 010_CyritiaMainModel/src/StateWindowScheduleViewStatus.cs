/*
 * Maps a schedule-view status row linked to SVS_SWG_Id and to an office. LoadAsSearchResult reads
 * just OFF_Id, and Load calls it and then adds the ids and the name.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model
{
    public class StateWindowScheduleViewStatus : ModelBase
    {
        public int SVS_Id { get; set; }
        public int SVS_SWG_Id { get; set; }
        public int SVS_STS_Id { get; set; }
        public int SVS_STS_Id_Delivery { get; set; }
        public int SVS_PVT_Id { get; set; }
        public int SVS_PST_Id { get; set; }
        public string SVS_Name { get; set; }

        public StateWindowScheduleViewStatus()
        {
            // Starts SVS_Name empty so that an unloaded instance has no null name.
            SVS_Name = string.Empty;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            OFF_Id = (int)dr["OFF_Id"];
            SVS_Id = (int)dr["SVS_Id"];
            SVS_SWG_Id = (int)dr["SVS_SWG_Id"];
            // The four status and type ids go through Util.CheckForNullInteger. OFF_Id, SVS_Id,
            // SVS_SWG_Id and SVS_Name are cast directly and throw on DBNull.
            SVS_STS_Id = Util.CheckForNullInteger(dr["SVS_STS_Id"]);
            SVS_STS_Id_Delivery = Util.CheckForNullInteger(dr["SVS_STS_Id_Delivery"]);
            SVS_PVT_Id = Util.CheckForNullInteger(dr["SVS_PVT_Id"]);
            SVS_PST_Id = Util.CheckForNullInteger(dr["SVS_PST_Id"]);
            SVS_Name = (string)dr["SVS_Name"];
        }
    }
}
