/*
 * Models a bank account tied to an ACC id, loaded at two depths. LoadAsSearchResult reads id,
 * name, default and active, and Load adds the description, the other-currency flag and the ACC id.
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
    public class BankAccount : ModelBase
    {
        #region Variables

        public int BAA_Id { get; set; }
        public string BAA_Name { get; set; }
        public string BAA_Descr { get; set; }
        public int BAA_ACC_Id { get; set; }
        public bool BAA_OtherCurrency { get; set; }

        public bool BAA_Active { get { return IsActive; } set { IsActive = value; } }
        /// <summary>
        /// Neither load method reads SortOrder, so a loaded account keeps 0 until it is set.
        /// </summary>
        public int SortOrder { get; set; }

        #endregion

        public BankAccount()
        {
            BAA_Name = string.Empty;
            BAA_Descr = string.Empty;
            BAA_ACC_Id = 0;
            BAA_Active = true;
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.BAA_Id = (Int32)dr["BAA_Id"];
            this.BAA_Name = dr["BAA_Name"].ToString();
            this.IsDefault = Convert.ToBoolean(dr["BAA_Default"]);
            this.BAA_Active = (bool)dr["BAA_Active"];
        }
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            this.BAA_Descr = dr["BAA_Descr"].ToString();
            // Convert.ToBoolean accepts bit or numeric columns, with nonzero meaning true. The ACC
            // id on the next line is a direct cast, so a DBNull there throws InvalidCastException.
            this.BAA_OtherCurrency = Convert.ToBoolean(dr["BAA_OtherCurrency"]);
            this.BAA_ACC_Id = (int)dr["BAA_ACC_Id"];
        }
    }
}
