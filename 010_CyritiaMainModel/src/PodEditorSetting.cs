/*
 * Holds a named pod editor column layout whose PSE_Default and PSE_Active properties are views
 * over the inherited IsDefault and IsActive. LoadAsSearchResult reads the list fields, Load calls
 * it and adds the description, and Columns stays empty until a caller fills it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PodEditorSetting : ModelBase
    {
        public int PSE_Id { get; set; }
        public string PSE_Name { get; set; }
        public string PSE_Descr { get; set; }
        public bool PSE_Default { get { return IsDefault; } set { IsDefault = value; } }
        public bool PSE_Active { get { return IsActive; } set { IsActive = value; } }
        public List<PodEditorColumnControlSetting> Columns { get; set; }

        /// <summary>
        /// Unlike PodSetting, the constructor does not set PSE_Active, so it keeps the inherited
        /// initial value until loaded.
        /// </summary>
        public PodEditorSetting()
        {
            PSE_Name = string.Empty;
            PSE_Descr = string.Empty;
            Columns = new List<PodEditorColumnControlSetting>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PSE_Id = (int)dr["PSE_Id"];
            PSE_Name = (string)dr["PSE_Name"];
            PSE_Active = (bool)dr["PSE_Active"];
            IsDefault = Convert.ToBoolean(dr["PSE_Default"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            // A DBNull description becomes an empty string through ToString.
            PSE_Descr = dr["PSE_Descr"].ToString();
        }
    }
}
