/*
 * Holds one device's connection details and identity, and loads them from a data row. Nullable or
 * optional ids go through Util helpers, and the other columns are direct casts that throw on
 * DBNull. Equality and the hash both rest only on office, employee and vehicle id. Two devices
 * with different ACD_Id but the same three ids therefore count as one in sets and dictionary keys.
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
    public class ActiveDevice : ModelBase
    {
        #region Variables

        public int ACD_Id { get; set; }
        public int ACD_VHC_Id { get; set; }
        public int ACD_EMP_Id { get; set; }
        /// <summary>
        /// The only id here typed int?, so it can hold null where the vehicle and employee ids
        /// cannot.
        /// </summary>
        public int? ACD_WSE_Id { get; set; }
        public int ACD_MOT_Id { get; set; }
        public string ACD_Guid { get; set; }
        public string ACD_Address { get; set; }
        public string ACD_Address2 { get; set; }
        public string ACD_CurrentVersion { get; set; }
        public string ACD_OperatingSystem { get; set; }
        public string ACD_OperatingSystemVersion { get; set; }
        public string ACD_ModelInformation { get; set; }

        public DateTime ACD_LastLogon { get; set; }
        public bool ACD_IsOnline { get; set; }

        /// <summary>
        /// Reads and writes the inherited IsActive, so the constructor's IsActive = true also makes
        /// this true.
        /// </summary>
        public bool ACD_Active { get { return IsActive; } set { IsActive = value; } }

        #endregion

        public ActiveDevice()
        {
            ACD_Address = string.Empty;
            ACD_Address2 = string.Empty;
            ACD_CurrentVersion = string.Empty;
            ACD_OperatingSystem = string.Empty;
            ACD_OperatingSystemVersion = string.Empty;
            ACD_ModelInformation = string.Empty;
            ACD_IsOnline = false;
            IsActive = true;
        }

        #region Load

        /// <summary>
        /// Reads only the office id; Load calls it first and then reads every column.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (Int32)dr["OFF_Id"];
        }

        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            this.OFF_Id = (Int32)dr["OFF_Id"];
            ACD_Id = (Int32)dr["ACD_Id"];
            ACD_VHC_Id = Util.CheckForNullInteger(dr["ACD_VHC_Id"]);
            ACD_EMP_Id = Util.CheckForNullInteger(dr["ACD_EMP_Id"]);
            ACD_WSE_Id = Util.CheckForNullableInteger(dr["ACD_WSE_Id"]);
            ACD_MOT_Id = (Int32)dr["ACD_MOT_Id"];
            // ToString instead of a cast accepts either a uniqueidentifier or a string column, and
            // turns a DBNull into an empty string.
            ACD_Guid = dr["ACD_Guid"].ToString();
            ACD_Address = (string)dr["ACD_Address"];
            ACD_Address2 = (string)dr["ACD_Address2"];
            ACD_CurrentVersion = (string)dr["ACD_CurrentVersion"];
            ACD_OperatingSystem = (string)dr["ACD_OperatingSystem"];
            ACD_OperatingSystemVersion = (string)dr["ACD_OperatingSystemVersion"];
            ACD_ModelInformation = (string)dr["ACD_ModelInformation"];
            ACD_LastLogon = (DateTime)dr["ACD_LastLogon"];
            ACD_IsOnline = (bool)dr["ACD_IsOnline"];
            ACD_Active = (bool)dr["ACD_Active"];

        }

        #endregion


        /// <summary>
        /// Starts at 17 and multiplies by 23 before adding each id; unchecked lets large ids wrap
        /// instead of throwing. Example: office 1, employee 2, vehicle 3 gives 17*23+1 = 392, then
        /// 392*23+2 = 9018, then 9018*23+3 = 207417. The three ids have public setters, so changing
        /// one while the device sits in a HashSet or dictionary key leaves it filed under its old
        /// hash, where lookups miss it.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 17;
            unchecked
            {
                hash = hash * 23 + OFF_Id;
                hash = hash * 23 + ACD_EMP_Id;
                hash = hash * 23 + ACD_VHC_Id;
            }

            return hash;
        }

        /// <summary>
        /// Equality holds for another device with the same office, employee and vehicle ids,
        /// the same values that the hash combines.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ActiveDevice other && other.OFF_Id == OFF_Id && other.ACD_EMP_Id == ACD_EMP_Id && other.ACD_VHC_Id == ACD_VHC_Id;
        }

    }
}
