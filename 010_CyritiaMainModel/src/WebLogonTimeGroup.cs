/*
 * Holds a named logon time group with its list of WebLogonTime windows. The constructor creates an
 * empty list, and both loaders read only the group's own columns, so Times stays empty until the
 * caller fills it.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class WebLogonTimeGroup : ModelBase
    {
        public int WLG_Id { get; set; }
        public String WLG_Name { get; set; }
        public bool WLG_Active { get; set; }
        public List<WebLogonTime> Times { get; set; }
    
        public WebLogonTimeGroup()
        {
            Times = new List<WebLogonTime>();
            WLG_Name = String.Empty;
            IsActive = true;
            WLG_Active = true;
        }
    
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            WLG_Id = (int)dr["WLG_Id"];
            WLG_Name = (string)dr["WLG_Name"];
            WLG_Active = (bool)dr["WLG_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }
}
