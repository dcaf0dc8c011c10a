/*
 * Maps a time failure reason from a DataRow in two stages. LoadAsSearchResult reads the id, name
 * and active flag, and Load adds the description, the two flags and the change timestamp.
 * TFR_Active aliases the IsActive flag inherited from ModelBase.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class TimeFailureReason : ModelBase
    {
        public int TFR_Id { get; set; }
        public string TFR_Name { get; set; }
        public string TFR_Descr { get; set; }
        public bool TFR_AcceptableTimeFailure { get; set; }
        public bool TFR_Active { get { return this.IsActive; } set { this.IsActive = value; } }
        /// <summary>
        /// With JsonIgnoreCondition.Never, System.Text.Json writes and reads this flag even when
        /// the serializer options would skip default values, so a false value still appears in
        /// JSON.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool TFR_AvailableInMobileDevice { get; set; }
        /// <summary>
        /// This is set only by Load and stays at DateTime's default after a search load.
        /// </summary>
        public DateTime TFR_Changed { get; set; }

        public TimeFailureReason()
        {
            this.TFR_Name = String.Empty;
            this.TFR_Descr = String.Empty;

            this.TFR_Active = true;

            // New reasons default to being available on the mobile device. Load overwrites this
            // with the column value.
            this.TFR_AvailableInMobileDevice = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.TFR_Id = (int)dr["TFR_Id"];
            this.TFR_Name = (string)dr["TFR_Name"];
            this.TFR_Active = (bool)dr["TFR_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            this.TFR_Descr = (string)dr["TFR_Descr"];
            this.TFR_AcceptableTimeFailure = (bool)dr["TFR_AcceptableTimeFailure"];
            this.TFR_AvailableInMobileDevice = (bool)dr["TFR_AvailableInMobileDevice"];
            // This is a plain cast, so the column must hold a non-null DateTime.
            this.TFR_Changed = (DateTime)dr["TFR_Changed"];
        }
    }
}
