/*
 * Holds a service list with a name, a description and a code. LoadAsSearchResult reads the name
 * and the flags, and Load adds the description and the code.
 */
using System;
using System.Data;

namespace Cyritia.Main.Model
{
    public class ServiceList : ModelBase
    {
        public int SEL_Id { get; set; }

        public string SEL_Name { get; set; }

        public string SEL_Descr { get; set; }

        public string SEL_Code { get; set; }

        /// <summary>
        /// Reads and writes IsActive instead of keeping its own value.
        /// </summary>
        public bool SEL_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        public int SortOrder { get; set; }


        public ServiceList()
        {
            SEL_Name = string.Empty;
            SEL_Descr = string.Empty;
            SEL_Code = string.Empty;
            // Through the alias, this makes every new service list active.
            SEL_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SEL_Id = (int)dr["SEL_Id"];
            SEL_Name = dr["SEL_Name"].ToString();
            // Convert.ToBoolean accepts a bool, a number or a "True"/"False" string. The active
            // flag on the next line needs a real bool.
            IsDefault = Convert.ToBoolean(dr["SEL_Default"]);
            SEL_Active = (bool)dr["SEL_Active"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            // The ToString() calls map DBNull to an empty string, so the description and code
            // never end up null after a load.
            SEL_Descr = dr["SEL_Descr"].ToString();
            SEL_Code = dr["SEL_Code"].ToString();
        }
    }
}
