/*
 * Holds one supplier reference record and fills it from an ADO.NET DataRow. LoadAsSearchResult
 * reads the few columns a listing needs, and Load calls it first before reading the rest, so a
 * full load needs every column named in both methods. SRE_Default and SRE_Active keep no state of
 * their own and store their values in the inherited IsDefault and IsActive flags.
 */
using System.Data;
using System.Text.Json.Serialization;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class SupplierReference : ModelBase
    {
        public int SRE_Id { get; set; }

        public int SRE_SUP_Id { get; set; }

        public int SRE_IOS_Id { get; set; }

        public int SRE_REG_Id_WebOrder { get; set; }

        public int SRE_MEG_Id { get; set; }

        public string SRE_Name { get; set; }

        public string SRE_EmailAddress { get; set; }

        public string SRE_Phone { get; set; }

        public string SRE_MobilePhone { get; set; }

        public bool SRE_PreferSMS { get; set; }

        public bool SRE_InetUser { get; set; }

        /// <summary>
        /// Written to JSON even when false, overriding any serializer-wide rule that drops default
        /// values. The same holds for SRE_ShowPrices below.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SRE_AllowBills { get; set; }

        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool SRE_ShowPrices { get; set; }

        /// <summary>
        /// Reads and writes ModelBase.IsDefault, so changing either name changes the other.
        /// </summary>
        public bool SRE_Default
        {
            get { return IsDefault; }
            set { IsDefault = value; }
        }

        public bool SRE_Active
        {
            get { return IsActive; }
            set { IsActive = value; }
        }

        public SupplierReference()
        {
            SRE_Name = "";
            SRE_EmailAddress = "";
            SRE_Phone = "";
            SRE_MobilePhone = "";
            // New records start with bills, prices and the active flag all on, unlike the other
            // booleans, which stay false.
            SRE_AllowBills = true;
            SRE_ShowPrices = true;
            SRE_Active = true;
        }

        /// <summary>
        /// Reads only OFF_Id, id, name and the two flags. Each is a direct cast, so a DBNull in any
        /// of them throws InvalidCastException.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SRE_Id = (int)dr["SRE_Id"];
            SRE_Name = (string)dr["SRE_Name"];
            SRE_Active = (bool)dr["SRE_Active"];
            IsDefault = (bool)dr["SRE_Default"];
        }

        /// <summary>
        /// The three ids read through Util.CheckForNullInteger are the ones whose columns are
        /// treated as nullable. Every other column here is cast directly and must hold a value.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            SRE_SUP_Id = (int)dr["SRE_SUP_Id"];
            SRE_MEG_Id = Util.CheckForNullInteger(dr["SRE_MEG_Id"]);
            SRE_IOS_Id = Util.CheckForNullInteger(dr["SRE_IOS_Id"]);
            SRE_REG_Id_WebOrder = Util.CheckForNullInteger(dr["SRE_REG_Id_WebOrder"]);
            SRE_EmailAddress = (string)dr["SRE_EmailAddress"];
            SRE_Phone = (string)dr["SRE_Phone"];
            SRE_MobilePhone = (string)dr["SRE_MobilePhone"];
            SRE_PreferSMS = (bool)dr["SRE_PreferSMS"];
            SRE_InetUser = (bool)dr["SRE_InetUser"];
            SRE_AllowBills = (bool)dr["SRE_AllowBills"];
            SRE_ShowPrices = (bool)dr["SRE_ShowPrices"];
        }
    }
}
