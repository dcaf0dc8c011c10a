/*
 * Holds one route record and fills it from an ADO.NET DataRow. The record carries identifiers for
 * the pickup, line-haul and delivery legs, a capacity, weight factors and flags. The constructor
 * sets defaults, so a new route can be edited before any load. LoadAsSearchResult reads the small
 * column set a search result carries. Load calls it first and then reads the remaining scalar
 * columns, so a full load needs a row holding every column both methods name. Neither load method
 * touches the child lists or AccountingRules.
 */
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// Route record whose active flag lives in the inherited IsActive, so ROU_Active and IsActive
    /// always read and write the same value.
    /// </summary>
    public class Route : ModelBase
    {
        #region Variables
        public int ROU_Id { get; set; }
        public int ROU_ROT_Id { get; set; }
        public int ROU_OSC_Id { get; set; }
        public int ROU_REG_Id { get; set; }
        public int ROU_WSE_OFF_Id { get; set; }
        public int ROU_WSE_Id { get; set; }
        public int ROU_PST_Id { get; set; }
        /// <summary>
        /// The pickup, line-haul and delivery legs each carry the same five identifiers (STS, OFF,
        /// EMP, VHC, SCO), and Load reads all fifteen through Util.CheckForNullInteger.
        /// </summary>
        public int ROU_STS_Id_Pickup { get; set; }
        public int ROU_OFF_Id_Pickup { get; set; }
        public int ROU_EMP_Id_Pickup { get; set; }
        public int ROU_VHC_Id_Pickup { get; set; }
        public int ROU_SCO_Id_Pickup { get; set; }
        public int ROU_STS_Id_LineHaul { get; set; }
        public int ROU_OFF_Id_LineHaul { get; set; }
        public int ROU_EMP_Id_LineHaul { get; set; }
        public int ROU_VHC_Id_LineHaul { get; set; }
        public int ROU_SCO_Id_LineHaul { get; set; }
        public int ROU_STS_Id_Delivery { get; set; }
        public int ROU_OFF_Id_Delivery { get; set; }
        public int ROU_EMP_Id_Delivery { get; set; }
        public int ROU_VHC_Id_Delivery { get; set; }
        public int ROU_SCO_Id_Delivery { get; set; }
        public int ROU_MaxCapacity { get; set; }
        /// <summary>
        /// JsonIgnoreCondition.Never makes System.Text.Json write and read this property even when
        /// it holds its default, overriding any DefaultIgnoreCondition in the serializer options.
        /// The constructor sets true, so a stored false that was left out of the JSON would come
        /// back as true once deserialization runs the constructor.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public bool ROU_ScheduledTemplate { get; set; }
        public bool ROU_BlockScanIfNotAlreadyAssigned { get; set; }
        public bool ROU_SpecificDeliveryOptionsOnly { get; set; }
        public bool ROU_MovePlusDaysToNextValidDay { get; set; }
        /// <summary>
        /// Always serialized for the same reason as ROU_ScheduledTemplate: the constructor default
        /// is 1, so an omitted 0 would read back as 1.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public int ROU_SharingPoints { get; set; }
        public LocalDate ROU_OSC_ValidFromDate { get; set; }
        public LocalDate? ROU_OSC_ValidUntilDate { get; set; }
        /// <summary>
        /// The weight factors are nullable so an absent value stays distinct from zero; Load reads
        /// them through Util.CheckForNullableDecimal.
        /// </summary>
        public decimal? ROU_VolumeWeightFactor { get; set; }
        public decimal? ROU_AreaWeightFactor { get; set; }
        public decimal? ROU_LoadMeterWeightFactor { get; set; }
        public decimal? ROU_ExtraDimension1WeightFactor { get; set; }
        public decimal? ROU_ExtraDimension2WeightFactor { get; set; }
        public decimal? ROU_ExtraDimension3WeightFactor { get; set; }
        public decimal? ROU_ExtraDimension4WeightFactor { get; set; }
        public decimal? ROU_ExtraDimension5WeightFactor { get; set; }
        public LocalDate ROU_Date { get; set; }
        public string ROU_Name { get; set; }
        public string ROU_SortingCode { get; set; }
        public string ROU_Descr { get; set; }
        public bool ROU_Active
        {
            get => IsActive;
            set => IsActive = value;
        }
        #endregion

        #region List
        /// <summary>
        /// These lists start empty in the constructor and are filled only by callers; neither load
        /// method reads them.
        /// </summary>
        public List<RouteRouteGroup> RouteRouteGroups { get; set; }
        public List<AutoDispatchRule> FromZipAutoDispatchRules { get; set; }
        public List<AutoDispatchRule> ToZipAutoDispatchRules { get; set; }
        public List<AutoDispatchRule> FromTerminalAutoDispatchRules { get; set; }
        public List<AutoDispatchRule> ToTerminalAutoDispatchRules { get; set; }
        public List<RouteStatusRule> RouteStatusRules { get; set; }
        public List<RouteDeliveryOption> RouteDeliveryOptions { get; set; }
        #endregion

        #region Object
        /// <summary>
        /// Not set by the constructor, so it stays null until a caller assigns it.
        /// </summary>
        public AccountingRuleGroup AccountingRules { get; set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Defaults are empty strings rather than null for the three text fields, today's date from
        /// Time.TodayLocalDate, one sharing point, active, a scheduled template, and empty child
        /// lists.
        /// </summary>
        public Route()
        {
            ROU_Name = "";
            ROU_SortingCode = "";
            ROU_Descr = "";
            ROU_Date = Time.TodayLocalDate;
            ROU_SharingPoints = 1;
            ROU_Active = true; //Make route active as default
            RouteRouteGroups = new List<RouteRouteGroup>();
            FromZipAutoDispatchRules = new List<AutoDispatchRule>();
            ToZipAutoDispatchRules = new List<AutoDispatchRule>();
            FromTerminalAutoDispatchRules = new List<AutoDispatchRule>();
            ToTerminalAutoDispatchRules = new List<AutoDispatchRule>();
            RouteStatusRules = new List<RouteStatusRule>();
            RouteDeliveryOptions = new List<RouteDeliveryOption>();
            ROU_ScheduledTemplate = true;
        }
        #endregion

        /// <summary>
        /// Reads only the columns a search result needs. Every value except ROU_Date is a direct
        /// cast, so a DBNull or wrongly typed value in any of those columns throws
        /// InvalidCastException. A missing column makes the DataRow indexer throw.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ROU_Id = (int)dr["ROU_Id"];
            ROU_Descr = (string)dr["ROU_Descr"];
            ROU_Date = Util.CheckForNullLocalDate(dr["ROU_Date"]);
            ROU_Name = (string)dr["ROU_Name"];
            ROU_Active = (bool)dr["ROU_Active"];
            ROU_ScheduledTemplate = (bool)dr["ROU_ScheduledTemplate"];
            ROU_ROT_Id = (int)dr["ROU_ROT_Id"];
        }

        /// <summary>
        /// Runs LoadAsSearchResult first so the shared columns are filled, then reads the rest. The
        /// integer ids and capacity go through Util.CheckForNullInteger and the weight factors
        /// through Util.CheckForNullableDecimal. The three boolean flags, ROU_SharingPoints and
        /// ROU_SortingCode are cast directly and need non-null values of exactly that type.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            ROU_OSC_Id = Util.CheckForNullInteger(dr["ROU_OSC_Id"]);
            ROU_REG_Id = Util.CheckForNullInteger(dr["ROU_REG_Id"]);
            ROU_WSE_OFF_Id = Util.CheckForNullInteger((dr["ROU_WSE_OFF_Id"]));
            ROU_WSE_Id = Util.CheckForNullInteger((dr["ROU_WSE_Id"]));
            ROU_PST_Id = Util.CheckForNullInteger(dr["ROU_PST_Id"]);
            ROU_STS_Id_Pickup = Util.CheckForNullInteger(dr["ROU_STS_Id_Pickup"]);
            ROU_OFF_Id_Pickup = Util.CheckForNullInteger(dr["ROU_OFF_Id_Pickup"]);
            ROU_EMP_Id_Pickup = Util.CheckForNullInteger(dr["ROU_EMP_Id_Pickup"]);
            ROU_VHC_Id_Pickup = Util.CheckForNullInteger(dr["ROU_VHC_Id_Pickup"]);
            ROU_SCO_Id_Pickup = Util.CheckForNullInteger(dr["ROU_SCO_Id_Pickup"]);
            ROU_STS_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_STS_Id_LineHaul"]);
            ROU_OFF_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_OFF_Id_LineHaul"]);
            ROU_EMP_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_EMP_Id_LineHaul"]);
            ROU_VHC_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_VHC_Id_LineHaul"]);
            ROU_SCO_Id_LineHaul = Util.CheckForNullInteger(dr["ROU_SCO_Id_LineHaul"]);
            ROU_STS_Id_Delivery = Util.CheckForNullInteger(dr["ROU_STS_Id_Delivery"]);
            ROU_OFF_Id_Delivery = Util.CheckForNullInteger(dr["ROU_OFF_Id_Delivery"]);
            ROU_EMP_Id_Delivery = Util.CheckForNullInteger(dr["ROU_EMP_Id_Delivery"]);
            ROU_VHC_Id_Delivery = Util.CheckForNullInteger(dr["ROU_VHC_Id_Delivery"]);
            ROU_SCO_Id_Delivery = Util.CheckForNullInteger(dr["ROU_SCO_Id_Delivery"]);
            ROU_MaxCapacity = Util.CheckForNullInteger(dr["ROU_MaxCapacity"]);
            ROU_BlockScanIfNotAlreadyAssigned = (bool)dr["ROU_BlockScanIfNotAlreadyAssigned"];
            ROU_SpecificDeliveryOptionsOnly = (bool) dr["ROU_SpecificDeliveryOptionsOnly"];
            ROU_MovePlusDaysToNextValidDay = (bool)dr["ROU_MovePlusDaysToNextValidDay"];
            ROU_SharingPoints = (int)dr["ROU_SharingPoints"];
            ROU_VolumeWeightFactor = Util.CheckForNullableDecimal(dr["ROU_VolumeWeightFactor"]);
            ROU_AreaWeightFactor = Util.CheckForNullableDecimal(dr["ROU_AreaWeightFactor"]);
            ROU_LoadMeterWeightFactor = Util.CheckForNullableDecimal(dr["ROU_LoadMeterWeightFactor"]);
            ROU_ExtraDimension1WeightFactor = Util.CheckForNullableDecimal(dr["ROU_ExtraDimension1WeightFactor"]);
            ROU_ExtraDimension2WeightFactor = Util.CheckForNullableDecimal(dr["ROU_ExtraDimension2WeightFactor"]);
            ROU_ExtraDimension3WeightFactor = Util.CheckForNullableDecimal(dr["ROU_ExtraDimension3WeightFactor"]);
            ROU_ExtraDimension4WeightFactor = Util.CheckForNullableDecimal(dr["ROU_ExtraDimension4WeightFactor"]);
            ROU_ExtraDimension5WeightFactor = Util.CheckForNullableDecimal(dr["ROU_ExtraDimension5WeightFactor"]);
            // Read last and cast directly, so a DBNull here throws after every other property has
            // already been overwritten, leaving the object partly loaded.
            ROU_SortingCode = (string)dr["ROU_SortingCode"];
        }
    }
}
