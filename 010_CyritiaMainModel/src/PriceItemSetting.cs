/*
 * Holds a named price item setting and its list of column settings. PIS_Default and PIS_Active
 * read and write the IsDefault and IsActive flags inherited from ModelBase, so both names show the
 * same state. Load calls LoadAsSearchResult and then adds the description. Neither method fills
 * Columns.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model
{
    public class PriceItemSetting : ModelBase
    {
        public int PIS_Id { get; set; }
        public string PIS_Name { get; set; }
        public string PIS_Descr { get; set; }

        /// <summary>
        /// No separate storage: setting PIS_Default sets IsDefault, and reading one returns the
        /// other.
        /// </summary>
        public bool PIS_Default
        {
            get
            {
                return this.IsDefault;
            }
            set
            {
                this.IsDefault = value;
            }
        }
        public bool PIS_Active
        {
            get
            {
                return this.IsActive;
            }
            set
            {
                this.IsActive = value;
            }
        }
        /// <summary>
        /// The constructor starts this as an empty list. Neither load method adds to it, so callers
        /// fill it separately.
        /// </summary>
        public List<PriceItemColumnControlSetting> Columns { get; set; }

        public PriceItemSetting()
        {
            PIS_Name = string.Empty;
            PIS_Descr = string.Empty;
            PIS_Active = true;
            Columns = new List<PriceItemColumnControlSetting>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.PIS_Id = (int)dr["PIS_Id"];
            this.PIS_Name = (string)dr["PIS_Name"];
            this.PIS_Active = (bool)dr["PIS_Active"];

            // Convert.ToBoolean accepts a numeric column as well as a bool, where a non-zero value
            // gives true. The (bool) cast used for PIS_Active needs an actual boxed bool.
            this.IsDefault = Convert.ToBoolean(dr["PIS_Default"]);
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            PIS_Descr = (string)dr["PIS_Descr"];
        }
    }
}
