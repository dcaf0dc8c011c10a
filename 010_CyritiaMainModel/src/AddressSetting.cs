/*
 * Models an address setting and its per-element rows, each loaded from its own data row.
 * AddressSetting.Load reads only the same three columns as LoadAsSearchResult and never touches
 * Rows. Rows starts as an empty list and keeps whatever it holds, so each AddressSettingRow has to
 * be loaded on its own.
 */
using System;
using System.Data;
using System.Text.Json.Serialization;
using NodaTime;
using Cyritia.Main.Utility;
using Newtonsoft.Json;
using NodaTime.Serialization.JsonNet;
using NodaTime.Serialization.SystemTextJson;
using Cyritia.Main.Model.Settings;
using System.Collections.Generic;
using NodaTime.Extensions;
using NodaTime.Calendars;
using NodaTime.Text;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Model
{
    public class AddressSetting : ModelBase
    {
        #region Variables

        public int ADS_Id { get; set; }
        public string ADS_Name { get; set; }

        public List<AddressSettingRow> Rows { get; set; }

        #endregion
        public AddressSetting()
        {
            ADS_Name = string.Empty;
            Rows = new List<AddressSettingRow>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.ADS_Id = (Int32)dr["ADS_Id"];
            // ToString turns a DBNull name into an empty string instead of throwing.
            this.ADS_Name = dr["ADS_Name"].ToString();
        }
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
        }
    }

    public class AddressSettingRow : ModelBase
    {
        #region Variables

        public int ASE_Id { get; set; }
        public int AET_Id { get; set; }
        public string AET_Name { get; set; }
        public bool ASE_Visible { get; set; }
        public bool ASE_Mandatory { get; set; }
        public bool ASE_MajorStop { get; set; }
        public bool ASE_IncludeInAddressLookupSearchResult { get; set; }

        #endregion
        public void Load(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.ASE_Id = (Int32)dr["ASE_Id"];
            this.AET_Id = (Int32)dr["AET_Id"];
            this.AET_Name = dr["AET_Name"].ToString();
            // Convert.ToBoolean takes bit or numeric columns alike, with nonzero meaning true, but
            // throws on DBNull.
            this.ASE_Mandatory = Convert.ToBoolean(dr["ASE_Mandatory"]);
            this.ASE_MajorStop = Convert.ToBoolean(dr["ASE_MajorStop"]);
            this.ASE_Visible = Convert.ToBoolean(dr["ASE_Visible"]);
            this.ASE_IncludeInAddressLookupSearchResult = Convert.ToBoolean(dr["ASE_IncludeInAddressLookupSearchResult"]);

        }

        
        /// <summary>
        /// Sets nothing, so AET_Name stays null until Load gives it at least an empty string.
        /// </summary>
        public AddressSettingRow()
        {
        }
    }
}
