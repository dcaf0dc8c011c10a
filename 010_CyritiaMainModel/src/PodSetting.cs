/*
 * Holds a named pod column layout with its PodColumnControlSetting list; POS_Default and
 * POS_Active wrap the inherited IsDefault and IsActive. LoadAsSearchResult fills the list fields,
 * Load adds the description, and neither touches Columns, which starts empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PodSetting : ModelBase
    {
        public int POS_Id { get; set; }
        public string POS_Name { get; set; }
        public string POS_Descr { get; set; }
        public bool POS_Default { get { return IsDefault; } set { IsDefault = value; } }
        public bool POS_Active { get { return IsActive; } set { IsActive = value; } }
        public List<PodColumnControlSetting> Columns { get; set; }
        
        public PodSetting()
        {
            POS_Name = string.Empty;
            POS_Descr = string.Empty;
            POS_Active = true;
            Columns = new List<PodColumnControlSetting>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            POS_Id = (int)dr["POS_Id"];
            POS_Name = (string)dr["POS_Name"];
            POS_Active = (bool)dr["POS_Active"];
            // Default goes through Convert.ToBoolean, so an integer column works too: 1 gives true
            // and 0 false; active is unboxed and must be a real bool.
            IsDefault = Convert.ToBoolean(dr["POS_Default"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            POS_Descr = dr["POS_Descr"].ToString();
        }
    }
}
