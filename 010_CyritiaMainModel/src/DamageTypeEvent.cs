/*
 * Holds one link row between a damage type and a damage event. Load reads it from four int
 * columns, all of which must be non-null.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class DamageTypeEvent : ModelBase
	{
        public int DTE_Id { get; set; }
        public int DTE_DAT_Id { get; set; }
        public int DTE_DAE_Id { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DTE_Id = (int)dr["DTE_Id"];
            DTE_DAT_Id = (int)dr["DTE_DAT_Id"];
            DTE_DAE_Id = (int)dr["DTE_DAE_Id"];
        }
    }
}
