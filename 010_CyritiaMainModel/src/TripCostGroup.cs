/*
 * Maps a trip cost group from a DataRow. LoadAsSearchResult reads the id, name and active flag,
 * and Load adds the code.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class TripCostGroup : ModelBase
    {
        public int TCG_Id { get; set; }
        public string TCG_Name { get; set; }
        public string TCG_Code { get; set; }
        public bool TCG_Active { get { return this.IsActive; } set { this.IsActive = value; } }
        /// <summary>
        /// SortOrder is not read from the row, so it stays 0 unless a caller sets it.
        /// </summary>
        public int SortOrder { get; set; }

        public TripCostGroup()
        {
            this.TCG_Name = String.Empty;
            this.TCG_Code = String.Empty;

            this.TCG_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.TCG_Id = (int)dr["TCG_Id"];
            // The text columns use ToString, so DBNull becomes an empty string rather than an
            // exception.
            this.TCG_Name = dr["TCG_Name"].ToString();
            this.TCG_Active = (bool)dr["TCG_Active"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);

            this.TCG_Code = dr["TCG_Code"].ToString();
        }
    }
}
