/*
 * Models an API client with its key and its list of object permissions, plus a separate holder for
 * login credentials. The constructor gives every new client a fresh random key. Load replaces that
 * key with the stored GUID column, while LoadAsSearchResult alone leaves the fresh, unstored key
 * in place.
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
    public class ApiAccess : ModelBase
    {
        #region Variables

        public int AAA_Id { get; set; }
        public string AAA_Name { get; set; }
        public string AAA_Descr { get; set; }
        public string AAA_ApiKey { get; set; }

        public List<ApiObjectAccess> ObjectAccess { get; set; }
        public bool AAA_Active { get { return IsActive; } set { IsActive = value; } }

        #endregion
        public ApiAccess()
        {
            AAA_Name = string.Empty;
            AAA_Descr = string.Empty;
            AAA_Active = true;
            // The default Guid format is 36 lowercase hex characters with hyphens; Load formats
            // the stored key the same way.
            AAA_ApiKey = Guid.NewGuid().ToString();
            ObjectAccess = new List<ApiObjectAccess>();
        }

        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
            this.AAA_Id = (Int32)dr["AAA_Id"];
            this.AAA_Name = (string)dr["AAA_Name"];
            this.AAA_Active = (bool)dr["AAA_Active"];
        }
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            this.AAA_Descr = dr["AAA_Descr"].ToString();
            // The direct cast needs a uniqueidentifier column; a DBNull or a string value throws
            // InvalidCastException.
            this.AAA_ApiKey = ((Guid)dr["AAA_ApiKey"]).ToString();
        }
    }

    public class ApiCredentials
    {
        /// <summary>
        /// A plain int; the nested enum lists the values 1 to 4, and converting between the two
        /// needs an explicit cast.
        /// </summary>
        public int CredentialType { get; set; }
        public int OFF_Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string ApiKey { get; set; }
        public string JWT { get; set; }
        public DateTime ExpireTimeUTC { get; set; }

        public enum CredentialTypes
        {
            User = 1,
            Service = 2,
            TerminalUser = 3,
            AzureAD = 4
        }

    }
}
