/*
 * Models a bank with a clearing code, loaded at two depths. LoadAsSearchResult reads id, name,
 * default and active, and Load adds the description and clearing code.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;

namespace Cyritia.Main.Model
{
    public class Bank : ModelBase
    {
        #region Variables

        public int BAN_Id { get; set; }
        public string BAN_Name { get; set; }
        public string BAN_Descr { get; set; }
        public string BAN_ClearingCode { get; set; }

        public bool BAN_Active { get { return IsActive; } set { IsActive = value; } }
        /// <summary>
        /// Neither load method reads SortOrder, so a loaded bank keeps 0 until it is set.
        /// </summary>
        public int SortOrder { get; set; }

        #endregion

        public Bank()
        {
            BAN_Name = string.Empty;
            BAN_Descr = string.Empty;
            BAN_ClearingCode = string.Empty;
            BAN_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.BAN_Id = (Int32)dr["BAN_Id"];
            // ToString turns a DBNull into an empty string. Convert.ToBoolean on the next line
            // also accepts numeric columns, but throws on DBNull.
            this.BAN_Name = dr["BAN_Name"].ToString();
            this.IsDefault = Convert.ToBoolean(dr["BAN_Default"]);
            this.BAN_Active = (bool)dr["BAN_Active"];
        }
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            this.BAN_Descr = dr["BAN_Descr"].ToString();
            this.BAN_ClearingCode = dr["BAN_ClearingCode"].ToString();
        }
    }
}
