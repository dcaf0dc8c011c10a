/*
 * Holds one address row of an order: contact text, coordinates, customer visibility, planned and
 * Calculated time values, service times, and some properties that neither loader reads. Load fills
 * it from a DataRow with ADR_-prefixed columns. LoadFrequentAddress fills a subset from a row with
 * unprefixed column names and stores its Id argument in OFF_Id. Both loaders set SaveAction to
 * Nothing and then call SetOriginalValues, and only after every field has been assigned.
 */
using NodaTime;
using Cyritia.Main.Utility;
using System;
using System.Data;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model.Order
{
    public class Address : OrderModelBase
    {
        /// <summary>
        /// Id is an alias of ADR_Id, so base-class code that works through Id reads and writes the
        /// address key itself.
        /// </summary>
        public override int Id { get { return ADR_Id; } set { ADR_Id = value; } }

        #region basic entity properties

        public int ADR_Id { get; set; }
        public int ADR_DEL_Id { get; set; }

        public int ADR_ADT_Id { get; set; }
        public int ADR_COU_Id { get; set; }
        public int ADR_GZO_Id { get; set; }
        public int ADR_CUS_Id { get; set; }
        public int ADR_HUB_Id { get; set; }
        public int ADR_APA_Id { get; set; }
        public int ADR_Order { get; set; }

        public string ADR_AddrLine1 { get; set; }
        public string ADR_AddrLine2 { get; set; }
        public string ADR_AddrLine3 { get; set; }
        public string ADR_Company { get; set; }
        public string ADR_Street { get; set; }
        public string ADR_StreetNo { get; set; }
        public string ADR_ZipCode { get; set; }
        public string ADR_City { get; set; }
        public string ADR_State { get; set; }
        public string ADR_EntreCode { get; set; }
        public string ADR_Phone { get; set; }
        public string ADR_Fax { get; set; }
        public string ADR_EmailAddress { get; set; }
        public string ADR_Info { get; set; }

        public decimal? ADR_Longitude { get; set; }
        public decimal? ADR_Latitude{ get; set; }

        /// <summary>
        /// Condition Never makes System.Text.Json always write this property, even when serializer
        /// options skip default values, so a false value still appears in the JSON.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ADR_CustomerVisible { get; set; }

        public decimal? ADR_TimeMinutes { get; set; }
        public decimal? ADR_CustomerTimeMinutes { get; set; }

        public decimal? ADR_CalculatedTimeMinutes { get; set; }
        public decimal? ADR_CalculatedCustomerTimeMinutes { get; set; }

        public decimal? ADR_SharingFactor { get; set; }

        public decimal? ADR_ManualResourcePrice { get; set; }

        public bool ADR_ManualEdit { get; set; } = false;

        public int? ADR_ServiceTimeFirstStopSeconds { get; set; }
        public int? ADR_CalculatedServiceTimeFirstStopSeconds { get; set; }

        public int? ADR_ServiceTimeAdditionalStopSeconds { get; set; }
        public int? ADR_CalculatedServiceTimeAdditionalStopSeconds { get; set; }

        public int? ADR_LoggedServiceTimeSeconds { get; set; }

        // not saved to database
        public bool IsStartAddress { get; set; } = false;
        /// <summary>
        /// Neither loader touches IsStartAddress or IsEndAddress, so they stay false until outside
        /// code sets them.
        /// </summary>
        public bool IsEndAddress { get; set; } = false;

        // not saved to database, DEL-2009
        public DateTime? EarliestTime { get; set; }
        /// <summary>
        /// Load never assigns the four window values, so after a load they keep what the object
        /// held before, which is null on a fresh instance.
        /// </summary>
        public DateTime? EarliestDate { get; set; }
        public DateTime? LatestTime { get; set; }
        public DateTime? LatestDate { get; set; }

        // manual edited flags for earliest/latest date/time, not save to database, DEL-2009
        public bool? EarliestTimeManualEdit { get; set; }
        public bool? EarliestDateManualEdit { get; set; }
        public bool? LatestTimeManualEdit { get; set; }
        public bool? LatestDateManualEdit { get; set; }

        #endregion basic entity properties

       


        #region constructors
        /// <summary>
        /// Every text field starts as "" so an address built in code has no null strings, and
        /// ADR_CustomerVisible starts true rather than the bool default of false.
        /// </summary>
        public Address()
        {
            ADR_AddrLine1 = "";
            ADR_AddrLine2 = "";
            ADR_AddrLine3 = "";
            ADR_Company = "";
            ADR_Street = "";
            ADR_StreetNo = "";
            ADR_ZipCode = "";
            ADR_City = "";
            ADR_State = "";
            ADR_EntreCode = "";
            ADR_Phone = "";
            ADR_Fax = "";
            ADR_EmailAddress = "";
            ADR_Info = "";

            ADR_CustomerVisible = true;
            ADR_ManualEdit = false; // DEL-2073
            ADR_APA_Id = 0;
        }
        #endregion constructors

        #region load from DB
        /// <summary>
        /// Virtual so a subclass can run this first and then read extra columns from the same row.
        /// A missing column makes the indexer throw ArgumentException, and a DBNull in a directly
        /// cast column throws InvalidCastException.
        /// </summary>
        public virtual void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ADR_Id = (int)dr["ADR_Id"];
            // ADR_DEL_Id, ADR_GZO_Id, ADR_CUS_Id, ADR_HUB_Id and ADR_APA_Id go through the Util
            // helper, while ADR_ADT_Id, ADR_COU_Id and ADR_Order are cast directly and need a
            // value.
            ADR_DEL_Id = Util.CheckForNullInteger(dr["ADR_DEL_Id"]);
            ADR_ADT_Id = (int)dr["ADR_ADT_Id"];
            ADR_COU_Id = (int)dr["ADR_COU_Id"];
            ADR_GZO_Id = Util.CheckForNullInteger(dr["ADR_GZO_Id"]);
            ADR_CUS_Id = Util.CheckForNullInteger(dr["ADR_CUS_Id"]);
            ADR_HUB_Id = Util.CheckForNullInteger(dr["ADR_HUB_Id"]);
            ADR_APA_Id = Util.CheckForNullInteger(dr["ADR_APA_Id"]);
            ADR_Order = (int)dr["ADR_Order"];

            // The text columns are cast directly, so a NULL in any of them throws instead of
            // keeping the constructor's "".
            ADR_AddrLine1 = (string)dr["ADR_AddrLine1"];
            ADR_AddrLine2 = (string)dr["ADR_AddrLine2"];
            ADR_AddrLine3 = (string)dr["ADR_AddrLine3"];
            ADR_Company = (string)dr["ADR_Company"];
            ADR_Street = (string)dr["ADR_Street"];
            ADR_StreetNo = (string)dr["ADR_StreetNo"];
            ADR_ZipCode = (string)dr["ADR_ZipCode"];
            ADR_City = (string)dr["ADR_City"];
            ADR_State = (string)dr["ADR_State"];
            ADR_EntreCode = (string)dr["ADR_EntreCode"];
            ADR_Phone = (string)dr["ADR_Phone"];
            ADR_Fax = (string)dr["ADR_Fax"];
            ADR_EmailAddress = (string)dr["ADR_EmailAddress"];
            ADR_Info = (string)dr["ADR_Info"];
            ADR_Longitude = Util.CheckForNullableDecimal(dr["ADR_Longitude"]);
            ADR_Latitude = Util.CheckForNullableDecimal(dr["ADR_Latitude"]);
            ADR_CustomerVisible = (bool)dr["ADR_CustomerVisible"];

            // The stored and Calculated values are loaded independently, and nothing here derives
            // one from the other.
            ADR_TimeMinutes = Util.CheckForNullableDecimal(dr["ADR_TimeMinutes"]);
            ADR_CustomerTimeMinutes = Util.CheckForNullableDecimal(dr["ADR_CustomerTimeMinutes"]);

            ADR_CalculatedTimeMinutes = Util.CheckForNullableDecimal(dr["ADR_CalculatedTimeMinutes"]);
            ADR_CalculatedCustomerTimeMinutes = Util.CheckForNullableDecimal(dr["ADR_CalculatedCustomerTimeMinutes"]);

            ADR_SharingFactor = Util.CheckForNullableDecimal(dr["ADR_SharingFactor"]);
            ADR_ManualResourcePrice = Util.CheckForNullableDecimal(dr["ADR_ManualResourcePrice"]);
            ADR_ManualEdit = (bool)dr["ADR_ManualEdit"];

            // Service times are nullable ints (seconds by their names), unlike the decimal minute
            // values above, so comparing them needs a factor of 60: 90 seconds against 1.5
            // minutes.
            ADR_ServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["ADR_ServiceTimeFirstStopSeconds"]);
            ADR_CalculatedServiceTimeFirstStopSeconds = Util.CheckForNullableInteger(dr["ADR_CalculatedServiceTimeFirstStopSeconds"]);
            ADR_ServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["ADR_ServiceTimeAdditionalStopSeconds"]);
            ADR_CalculatedServiceTimeAdditionalStopSeconds = Util.CheckForNullableInteger(dr["ADR_CalculatedServiceTimeAdditionalStopSeconds"]);
            ADR_LoggedServiceTimeSeconds = Util.CheckForNullableInteger(dr["ADR_LoggedServiceTimeSeconds"]);

            // Keep any new column reads above these two lines so SetOriginalValues runs after
            // every assignment.
            SaveAction = SaveActions.Nothing;
            this.SetOriginalValues<Address>(null);
        }
        
        /// <summary>
        /// Fills the address from a row whose columns lack the ADR_ prefix. ADR_CUS_Id and
        /// ADR_HUB_Id are forced to 0, and ADR_Info comes from the Instructions column. Fields not
        /// read here, such as ADR_Id, ADR_Fax, coordinates and time values, keep their current
        /// values, which on a fresh object are the constructor defaults.
        /// </summary>
        public void LoadFrequentAddress(int Id, DataRow dr)
        {
            this.OFF_Id = Id;

            this.ADR_COU_Id = (int)dr["COU_Id"];
            this.ADR_CUS_Id = 0;
            this.ADR_HUB_Id = 0;
            this.ADR_AddrLine1 = (string)dr["AddrLine1"];
            this.ADR_AddrLine2 = (string)dr["AddrLine2"];
            this.ADR_AddrLine3 = (string)dr["AddrLine3"];
            this.ADR_Company = (string)dr["Company"];
            this.ADR_Street = (string)dr["Street"];
            this.ADR_StreetNo = (string)dr["StreetNo"];
            this.ADR_ZipCode = (string)dr["ZipCode"];
            this.ADR_City = (string)dr["City"];
            this.ADR_State = (string)dr["State"];
            this.ADR_EntreCode = (string)dr["EntreCode"];
            this.ADR_Phone = (string)dr["Phone"];
            this.ADR_EmailAddress = (string)dr["EmailAddress"];
            this.ADR_Info = (string)dr["Instructions"];

            SaveAction = SaveActions.Nothing;
            this.SetOriginalValues<Address>(null);
        }
        #endregion load from DB
    }
}
