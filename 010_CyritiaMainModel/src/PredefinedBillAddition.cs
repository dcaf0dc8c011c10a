/*
 * Holds a described decimal value with links to several ids, an optional schedule date and a
 * creation timestamp, loaded from a DataRow in two stages. LoadAsSearchResult fills the columns a
 * search list needs. Load runs it first and then adds PBA_OSC_Id, PBA_REG_Id, PBA_CUR_Id, the
 * schedule date and the creation date. PBA_Active has no storage of its own and reads and writes
 * ModelBase.IsActive.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PredefinedBillAddition : ModelBase
    {
        public int PBA_Id { get; set; }
        public int PBA_SCO_Id { get; set; }
        public int PBA_SUP_Id { get; set; }
        public int PBA_EMP_Id { get; set; }
        public int PBA_VHC_Id { get; set; }
        public int PBA_BAT_Id { get; set; }
        public int PBA_OSC_Id { get; set; }
        public int PBA_SLT_Id { get; set; }
        public int PBA_REG_Id { get; set; }
        public int PBA_CUR_Id { get; set; }
        public int PBA_RLO_Id { get; set; }

        public LocalDate? PBA_ScheduleDate { get; set; }

        public DateTime PBA_CreateDate { get; set; }

        public string PBA_Descr { get; set; }

        public decimal PBA_Value { get; set; }

        public bool PBA_ScheduledTemplate { get; set; }

        /// <summary>
        /// Setting either this or IsActive changes both, so the constructor's two assignments set
        /// one and the same value.
        /// </summary>
        public bool PBA_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public PredefinedBillAddition()
        {
            // An empty description keeps PBA_Descr non-null for an instance that is never loaded.
            this.PBA_Descr = string.Empty;
            this.IsActive = true;
            this.PBA_Active = true;
        }

        /// <summary>
        /// Load as search result
        /// </summary>
        /// <param name="dr">DataRow</param>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PBA_Id = (int)dr["PBA_Id"];
            this.PBA_Active = (bool)dr["PBA_Active"];
            this.PBA_Value = (decimal)dr["PBA_Value"];
            this.PBA_Descr = (string)dr["PBA_Descr"];
            this.PBA_SCO_Id = Util.CheckForNullInteger(dr["PBA_SCO_Id"]);
            this.PBA_SUP_Id = Util.CheckForNullInteger(dr["PBA_SUP_Id"]);
            this.PBA_EMP_Id = Util.CheckForNullInteger(dr["PBA_EMP_Id"]);
            this.PBA_VHC_Id = Util.CheckForNullInteger(dr["PBA_VHC_Id"]);
            // Unlike the neighbouring ids, PBA_BAT_Id is cast directly, so a DBNull in this column
            // throws InvalidCastException.
            this.PBA_BAT_Id = (int)dr["PBA_BAT_Id"];
            // The value comes from a column named RLO_Id, not PBA_RLO_Id, so the query behind the
            // row must supply that name.
            this.PBA_RLO_Id = Util.CheckForNullInteger(dr["RLO_Id"]);
            this.PBA_ScheduledTemplate = (bool)dr["PBA_ScheduledTemplate"];
            this.PBA_SLT_Id = Util.CheckForNullInteger(dr["PBA_SLT_Id"]);
        }

        /// <summary>
        /// Load a PredefinedBillAddition from DataRow
        /// </summary>
        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
            this.PBA_OSC_Id = Util.CheckForNullInteger(dr["PBA_OSC_Id"]);
            this.PBA_REG_Id = Util.CheckForNullInteger(dr["PBA_REG_Id"]);
            this.PBA_CUR_Id = Util.CheckForNullInteger(dr["PBA_CUR_Id"]);
            // The schedule date is nullable and goes through the LocalDate helper. The creation
            // date below is a plain DateTime cast and must not be DBNull.
            this.PBA_ScheduleDate = Util.CheckForNullableLocalDate(dr["PBA_ScheduleDate"]);
            this.PBA_CreateDate = (DateTime)dr["PBA_CreateDate"];
        }
    }
}
