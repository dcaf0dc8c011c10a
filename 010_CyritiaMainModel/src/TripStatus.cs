/*
 * Maps a trip status from a DataRow. LoadAsSearchResult reads the id, name and active flag. Load
 * calls it first and then adds the description, code, colours and the three state flags.
 * TST_Active aliases the IsActive flag inherited from ModelBase, and SortOrder is never filled
 * from the row.
 */
using System;
using System.Data;
using NodaTime;
using NodaTime.Extensions;
using Cyritia.Main.Utility;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model
{
    public class TripStatus : ModelBase
    {
        public int TST_Id { get; set; }
        public string TST_Name { get; set; }
        public string TST_Descr { get; set; }
        public string TST_Code { get; set; }
        public bool TST_Active { get { return this.IsActive; } set { this.IsActive = value; } }
        /// <summary>
        /// Never-ignore keeps both colours in System.Text.Json output and input even when they are
        /// null or 0 and the options would skip such values.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int? TST_ForeColor { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int? TST_BackColor { get; set; }
        /// <summary>
        /// The three flags are read only by Load with plain casts, so each column must be non-null.
        /// After a search load they stay false.
        /// </summary>
        public bool TST_First { get; set; }
        public bool TST_Locked { get; set; }
        public bool TST_Completed { get; set; }
        public int SortOrder { get; set; }

        public TripStatus()
        {
            this.TST_Name = String.Empty;
            this.TST_Descr = String.Empty;

            this.TST_Active = true;

            // The colours start at 0 rather than null. TST_Code is not set here, so it stays null
            // until Load.
            this.TST_ForeColor = 0;
            this.TST_BackColor = 0;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.TST_Id = (int)dr["TST_Id"];
            // ToString maps DBNull to an empty string, unlike the bool cast on the next line,
            // which throws on DBNull.
            this.TST_Name = dr["TST_Name"].ToString();
            this.TST_Active = (bool)dr["TST_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);

            this.TST_Descr = dr["TST_Descr"].ToString();
            this.TST_Code = dr["TST_Code"].ToString();
            this.TST_ForeColor = Util.CheckForNullInteger(dr["TST_ForeColor"]);
            this.TST_BackColor = Util.CheckForNullInteger(dr["TST_BackColor"]);
            
            this.TST_First = (bool)dr["TST_First"];
            this.TST_Locked = (bool)dr["TST_Locked"];
            this.TST_Completed = (bool)dr["TST_Completed"];
        }
    }
}
