/*
 * Loads a cached spawn type row: an office id, a parent id, three link ids, an extra working-day
 * count and six boolean flags. The DataRow constructor and Load both run LoadAsSearchResult, which
 * fills everything in one pass.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class PodTypeSpawnType : CacheItemModelBase

    {
        public int POX_POP_Id { get; set; }
        public int POX_PSX_Id { get; set; }
        public int POX_PST_Id { get; set; }
        public int POX_ExtraWorkingDays { get; set; }
        public bool POX_SpawnOrderDateIsPodDate { get; set; }
        public bool POX_SkipInSpawnDepthCount { get; set; }
        public bool POX_SaturdayIsWorkingDay { get; set; }
        public bool POX_SundayIsWorkingDay { get; set; }
        public bool POX_SpawnResourceCopiedFromOrder { get; set; }
        public bool POX_SetStatusOnNewOrderToAssigned { get; set; }

        public PodTypeSpawnType() { }

        public PodTypeSpawnType(DataRow dr)
        {
            Load(dr);
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = (int)dr["POX_Id"];
            // ParentId comes from POX_POT_Id, and it and the three link ids are read through
            // Util.CheckForNullInteger; the remaining columns are cast directly and must be
            // non-null.
            ParentId = Util.CheckForNullInteger(dr["POX_POT_Id"]);
            POX_POP_Id = Util.CheckForNullInteger(dr["POX_POP_Id"]);
            POX_PSX_Id = Util.CheckForNullInteger(dr["POX_PSX_Id"]);
            POX_PST_Id = Util.CheckForNullInteger(dr["POX_PST_Id"]);
            // The working-day count is copied as stored; this loader does not check its sign or
            // range.
            POX_ExtraWorkingDays = (int)dr["POX_ExtraWorkingDays"];
            POX_SpawnOrderDateIsPodDate = (bool)dr["POX_SpawnOrderDateIsPodDate"];
            POX_SkipInSpawnDepthCount = (bool)dr["POX_SkipInSpawnDepthCount"];
            POX_SaturdayIsWorkingDay = (bool)dr["POX_SaturdayIsWorkingDay"];
            POX_SundayIsWorkingDay = (bool)dr["POX_SundayIsWorkingDay"];
            POX_SpawnResourceCopiedFromOrder = (bool)dr["POX_SpawnResourceCopiedFromOrder"];
            POX_SetStatusOnNewOrderToAssigned = (bool)dr["POX_SetStatusOnNewOrderToAssigned"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }

    }
}
