/*
 * Describes one damage type, the rules its flags impose and a list of DamageTypeEvent links. Load
 * runs LoadAsSearchResult, reads the remaining columns and empties DamageTypeEvents. The links
 * must therefore be added with AddDamageTypeEvents after Load; any links added before it are lost.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Cyritia.Main.Utility;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class DamageType : ModelBase
    {
        public int DAT_Id { get; set; }
        public string DAT_Name { get; set; }
        public string DAT_Descr { get; set; }
        public string DAT_EmailAlert { get; set; }
        /// <summary>
        /// This flag is serialized even when false, because JsonIgnoreCondition.Never overrides any
        /// setting that drops default values.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)] public bool DAT_ForceComment { get; set; }
        public bool DAT_Active { get => IsActive; set => IsActive = value; }
        public bool DAT_ForceEvent { get; set; }
        public bool DAT_ForcePicture { get; set; }
        public bool DAT_AvailableInMobileDevice { get; set; }
        public bool DAT_AvailableInTerminalApp { get; set; }
        public int SortOrder { get; set; }

        public List<DamageTypeEvent> DamageTypeEvents { get; set; }

        /// <summary>
        /// Unlike in DamageEvent, both availability flags start false here, while DAT_ForceComment
        /// starts true.
        /// </summary>
        public DamageType()
        {
            DAT_Name = string.Empty;
            DAT_Descr = string.Empty;
            DAT_EmailAlert = string.Empty;
            DAT_ForceComment = true;
            DAT_ForceEvent = false;
            DAT_ForcePicture = false;
            DAT_AvailableInMobileDevice = false;
			DAT_AvailableInTerminalApp = false;
            DAT_Active = true;
            DamageTypeEvents = new List<DamageTypeEvent>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DAT_Id = (int)dr["DAT_Id"];
            DAT_Name = dr["DAT_Name"].ToString();
            // Convert.ToBoolean accepts an int or string column as well as a bool, so a
            // DAT_Default of 1 gives true where a (bool) unbox would throw; DBNull still throws.
            IsDefault = Convert.ToBoolean(dr["DAT_Default"]);
            DAT_Active = (bool)dr["DAT_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            DAT_Descr = dr["DAT_Descr"].ToString();
            DAT_EmailAlert = dr["DAT_EmailAlert"].ToString();
            DAT_ForceComment = (bool)dr["DAT_ForceComment"];
            DAT_ForceEvent = (bool)dr["DAT_ForceEvent"];
            DAT_ForcePicture = (bool)dr["DAT_ForcePicture"];
            DAT_AvailableInMobileDevice = (bool)dr["DAT_AvailableInMobileDevice"];
            DAT_AvailableInTerminalApp = (bool)dr["DAT_AvailableInTerminalApp"];
            // Clearing here lets the same instance be reloaded without keeping links from an
            // earlier row.
            DamageTypeEvents.Clear();
        }

        public void AddDamageTypeEvents(DataRow dr)
        {
            DamageTypeEvent drt = new DamageTypeEvent();
            drt.Load(dr);
            DamageTypeEvents.Add(drt);
        }
    }
}
