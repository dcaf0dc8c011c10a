/*
 * Maps a trail, with its colours and attached rules, from a DataRow. LoadAsSearchResult reads the
 * id, name and active flag, and Load adds the description, code and colours. The rule lists and
 * AccountingRules are never filled by either loader, so callers attach them separately. TRA_Active
 * aliases IsActive.
 */
using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class Trail : ModelBase
    {
        public int TRA_Id { get; set; }
        public string TRA_Name { get; set; }
        public string TRA_Descr { get; set; }
        public string TRA_Code { get; set; }
        public bool TRA_Active { get { return this.IsActive; } set { this.IsActive = value; } }
        /// <summary>
        /// Never-ignore makes System.Text.Json write both colours even when they are null or 0 and
        /// the options would otherwise drop such values.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int? TRA_ForeColor { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int? TRA_BackColor { get; set; }
        /// <summary>
        /// Neither loader reads SortOrder, so it stays 0 unless a caller sets it.
        /// </summary>
        public int SortOrder { get; set; }
        /// <summary>
        /// The constructor creates both lists empty, but it leaves AccountingRules and TRA_Code
        /// null until something assigns them.
        /// </summary>
        public List<AutoTrailRule> FromAddressAutoTrailRules { get; set; }
        public List<AutoTrailRule> ToAddressAutoTrailRules { get; set; }
        public AccountingRuleGroup AccountingRules { get; set; }

        public Trail()
        {
            this.TRA_Name = String.Empty;
            this.TRA_Descr = String.Empty;

            this.TRA_Active = true;

            // Both colours start at 0, not null. Load replaces them with whatever
            // Util.CheckForNullInteger returns.
            this.TRA_ForeColor = 0;
            this.TRA_BackColor = 0;
                        
            this.FromAddressAutoTrailRules = new List<AutoTrailRule>();
            this.ToAddressAutoTrailRules = new List<AutoTrailRule>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.TRA_Id = (int)dr["TRA_Id"];
            // ToString turns DBNull into an empty string, so a null name does not throw here as
            // the casts on the other columns would.
            this.TRA_Name = dr["TRA_Name"].ToString();
            this.TRA_Active = (bool)dr["TRA_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);

            this.TRA_Descr = dr["TRA_Descr"].ToString();
            this.TRA_Code = dr["TRA_Code"].ToString();
            this.TRA_ForeColor = Util.CheckForNullInteger(dr["TRA_ForeColor"]);
            this.TRA_BackColor = Util.CheckForNullInteger(dr["TRA_BackColor"]);            
        }
    }
}
