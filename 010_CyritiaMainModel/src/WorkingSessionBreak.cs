/*
 * Holds one break within a working session, linked through WSB_WSE_Id, and read from a DataRow by
 * Load.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class WorkingSessionBreak : ModelBase
    {
        public int WSB_Id { get; set; }

        public int WSB_WSE_Id { get; set; }

        public DateTime WSB_StartBreak { get; set; }

        public DateTime? WSB_EndBreak { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            WSB_Id = (int)dr["WSB_Id"];
            WSB_WSE_Id = (int)dr["WSB_WSE_Id"];
            WSB_StartBreak = (DateTime)dr["WSB_StartBreak"];
            // A DBNull end time becomes null here instead of throwing on the DateTime cast.
            WSB_EndBreak = dr["WSB_EndBreak"] == DBNull.Value ? null : (DateTime)dr["WSB_EndBreak"];
        }
    }
}
