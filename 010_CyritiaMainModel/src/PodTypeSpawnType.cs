/*
 * Holds one configuration row of ids, an extra-working-days count and weekend and copy flags,
 * filled from a DataRow. The DataRow constructor and Load both go through LoadAsSearchResult, so a
 * full load and a search-result load read the same columns. The parameterless constructor instead
 * seeds two ids from Tables enum members, and a later load overwrites them.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class PodTypeSpawnType : ModelBase
    {
        public int POX_Id { get; set; }
        public int POX_POT_Id { get; set; }

        /// <summary>
        /// With the Never condition, System.Text.Json writes this id even when the serializer
        /// options skip default values, so the seeded value always appears in the output; the same
        /// holds for POX_PSX_Id.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int POX_POP_Id { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int POX_PSX_Id { get; set; }

        public int POX_PST_Id { get; set; }

        public int POX_ExtraWorkingDays { get; set; }

        public bool POX_SpawnOrderDateIsPodDate { get; set; }

        public bool POX_SkipInSpawnDepthCount { get; set; }

        public bool POX_SaturdayIsWorkingDay { get; set; }

        public bool POX_SundayIsWorkingDay { get; set; }

        public bool POX_SpawnResourceCopiedFromOrder { get; set; }

        public bool POX_SetStatusOnNewOrderToAssigned { get; set; }


        /// <summary>
        /// Standard constructor
        /// </summary>
        public PodTypeSpawnType()
        {
            // A new instance starts with a spawn id and a package copy mode before any row is
            // read.
            POX_POP_Id = (int)Tables.POP_PodTypeSpawn.NewDelivery;
            POX_PSX_Id = (int)Tables.PSX_PodTypeSpawnPackageCopyMode.Scanned;
        }

        /// <summary>
        /// Constructor with load
        /// </summary>
        /// <param name="dr">DataRow</param>
        public PodTypeSpawnType(DataRow dr)
        {
            this.Load(dr);
        }

        /// <summary>
        /// Load as search result
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void LoadAsSearchResult(DataRow dr)
        {
            // Direct casts like this one throw InvalidCastException on DBNull, so OFF_Id, POX_Id,
            // the day count and the six flags must be non-null in the row; the other four ids go
            // through Util.CheckForNullInteger instead.
            this.OFF_Id = (int)dr["OFF_Id"];
            this.POX_Id = (int)dr["POX_Id"];
            this.POX_POT_Id = Util.CheckForNullInteger(dr["POX_POT_Id"]);
            this.POX_POP_Id = Util.CheckForNullInteger(dr["POX_POP_Id"]);
            this.POX_PSX_Id = Util.CheckForNullInteger(dr["POX_PSX_Id"]);
            this.POX_PST_Id = Util.CheckForNullInteger(dr["POX_PST_Id"]);
            this.POX_ExtraWorkingDays = (int)dr["POX_ExtraWorkingDays"];
            this.POX_SpawnOrderDateIsPodDate = (bool)dr["POX_SpawnOrderDateIsPodDate"];
            this.POX_SkipInSpawnDepthCount = (bool)dr["POX_SkipInSpawnDepthCount"];
            this.POX_SaturdayIsWorkingDay = (bool)dr["POX_SaturdayIsWorkingDay"];
            this.POX_SundayIsWorkingDay = (bool)dr["POX_SundayIsWorkingDay"];
            this.POX_SpawnResourceCopiedFromOrder = (bool)dr["POX_SpawnResourceCopiedFromOrder"];
            this.POX_SetStatusOnNewOrderToAssigned = (bool)dr["POX_SetStatusOnNewOrderToAssigned"];
        }

        /// <summary>
        /// Load from DataRow
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void Load(DataRow dr)
        {
            // No further column is read, so this gives the same object as a search-result load.
            LoadAsSearchResult(dr);
        }
    }
}
