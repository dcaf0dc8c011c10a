/*
 * Holds a schedule setting and its list of column settings. LoadAsSearchResult reads the name and
 * the flags, and Load adds the description. The column setting list is left for the caller to
 * fill.
 */
using System.Collections.Generic;
using System.Data;
using System;

namespace Cyritia.Main.Model
{
    public class ScheduleSetting : ModelBase
    {
        public int SHS_Id { get; set; }

        public string SHS_Name { get; set; }

        public string SHS_Descr { get; set; }

        public int SortOrder { get; set; }

        /// <summary>
        /// This property has no storage of its own and reads and writes IsActive. Setting either
        /// one changes both.
        /// </summary>
        public bool SHS_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        public List<ScheduleColumnControlSetting> ScheduleColumnControlSettings { get; set; }


        public ScheduleSetting()
        {
            SHS_Name = string.Empty;
            SHS_Descr = string.Empty;
            ScheduleColumnControlSettings = new List<ScheduleColumnControlSetting>();
            // Because of the alias, this line is what makes a new setting active.
            SHS_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SHS_Id = (int)dr["SHS_Id"];
            SHS_Name = dr["SHS_Name"].ToString();
            // Convert.ToBoolean accepts a bool, a nonzero or zero number, or the strings
            // "True"/"False", so the default column need not be a bit type. It still throws on
            // DBNull.
            IsDefault = Convert.ToBoolean(dr["SHS_Default"]);
            SHS_Active = (bool)dr["SHS_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            // ToString() maps a DBNull description to an empty string.
            SHS_Descr = dr["SHS_Descr"].ToString();
        }
    }
}
