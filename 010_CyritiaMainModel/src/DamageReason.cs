/*
 * Describes one damage reason with availability flags and a list of DamageEventReason links. Load
 * reads the search columns first and then the description, and AddDamageEventReasons appends one
 * link per row.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class DamageReason : ModelBase
    {
        public int DAR_Id { get; set; }
        public string DAR_Name { get; set; }
        public string DAR_Descr { get; set; }
        /// <summary>
        /// This reads and writes the inherited IsActive, so setting DAR_Active or IsActive changes
        /// the same value.
        /// </summary>
        public bool DAR_Active { get => IsActive; set => IsActive = value; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)] public bool DAR_AvailableInMobileDevice { get; set; }
		[JsonIgnore(Condition = JsonIgnoreCondition.Never)] public bool DAR_AvailableInTerminalApp { get; set; }

		public int SortOrder { get; set; }

		public List<DamageEventReason> DamageEventReasons { get; set; }

		public DamageReason()
        {
            DAR_Name = string.Empty;
			DAR_Descr = string.Empty;
			DAR_Active = true;
			DAR_AvailableInMobileDevice = true;
			DAR_AvailableInTerminalApp = true;
            DamageEventReasons = new List<DamageEventReason>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
			DAR_Id = (int)dr["DAR_Id"];
			// ToString turns a DBNull name into an empty string instead of throwing, unlike the
			// bool casts that follow.
			DAR_Name = dr["DAR_Name"].ToString();
			DAR_Active = (bool)dr["DAR_Active"];
            DAR_AvailableInMobileDevice = (bool)dr["DAR_AvailableInMobileDevice"];
            DAR_AvailableInTerminalApp = (bool)dr["DAR_AvailableInTerminalApp"];
        }

		public void Load(DataRow dr)
		{
			LoadAsSearchResult(dr);
			DAR_Descr = dr["DAR_Descr"].ToString();
		}

        /// <summary>
        /// The list is never cleared, here or in Load, so each call adds one more entry.
        /// </summary>
        public void AddDamageEventReasons(DataRow dr)
        {
            DamageEventReason der = new DamageEventReason();
            der.Load(dr);
            DamageEventReasons.Add(der);

        }

    }
}
