/*
 * Describes one damage event with its flags and two child lists that link it to damage types and
 * to damage reasons. LoadAsSearchResult reads the columns needed for a result list, and Load adds
 * the description on top. Each Add method wraps one child row in a new link object and appends it.
 */
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class DamageEvent : ModelBase
    {
        public int DAE_Id { get; set; }
        public string DAE_Name { get; set; }
        public string DAE_Descr { get; set; }
        public bool DAE_ForceReason { get; set; }
        /// <summary>
        /// JsonIgnoreCondition.Never keeps these two flags in serialized JSON even when they are
        /// false and the serializer is set to skip default values.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)] public bool DAE_AvailableInMobileDevice { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.Never)] public bool DAE_AvailableInTerminalApp { get; set; }
		public bool DAE_Active { get => IsActive; set => IsActive = value; }
        public int SortOrder { get; set; }

        public List<DamageTypeEvent> DamageTypeEvents { get; set; }
        public List<DamageEventReason> DamageEventReasons { get; set; }

        /// <summary>
        /// Both availability flags and the active flag start true, so a new event counts as
        /// available everywhere until a loaded row says otherwise.
        /// </summary>
        public DamageEvent()
        {
            DAE_Name = string.Empty;
            DAE_Descr = string.Empty;
            DAE_ForceReason = false;
            DAE_AvailableInMobileDevice = true;
            DAE_AvailableInTerminalApp = true;
            DAE_Active = true;
            DamageTypeEvents = new List<DamageTypeEvent>();
            DamageEventReasons = new List<DamageEventReason>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DAE_Id = (int)dr["DAE_Id"];
            DAE_Name = dr["DAE_Name"].ToString();
            DAE_ForceReason = (bool)dr["DAE_ForceReason"];
            DAE_AvailableInMobileDevice = (bool)dr["DAE_AvailableInMobileDevice"];
            DAE_AvailableInTerminalApp = (bool)dr["DAE_AvailableInTerminalApp"];
            DAE_Active = (bool)dr["DAE_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            DAE_Descr = dr["DAE_Descr"].ToString();
        }

        /// <summary>
        /// Neither Load method clears the child lists, so calling an Add method twice with the same
        /// row stores two equal entries.
        /// </summary>
        public void AddDamageTypeEvents(DataRow dr)
        {
            DamageTypeEvent drt = new DamageTypeEvent();
            drt.Load(dr);
            DamageTypeEvents.Add(drt);
        }

        public void AddDamageEventReasons(DataRow dr)
        {
            DamageEventReason dot = new DamageEventReason();
            dot.Load(dr);
            DamageEventReasons.Add(dot);
        }


    }
}
