/*
 * Holds one vehicle record as a property bag and fills it from an ADO.NET DataRow. The constructor
 * sets every string property to empty, both time factors to 1.0 and every List property to a new
 * empty list, so a fresh object has no null strings or lists; AccountingRules is the one reference
 * left null. LoadAsSearchResult reads only the key, name, number, registration, REG id and active
 * columns. Load calls it first and then reads the rest of the row into the same object. Neither
 * loader touches the child lists, which stay as the constructor or a caller left them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text.Json.Serialization;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using NodaTime;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// Each VHC_ property that the loaders fill is read from a column of exactly the same name;
    /// OFF_Id and IsActive come from ModelBase.
    /// </summary>
    public class Vehicle : ModelBase
    {
        #region PropertyDefinitions

        public int VHC_Id { get; set; }
        public int VHC_STS_Id_WarnIfOtherResourceOnOutScan { get; set; }
        public int VHC_STS_Id_WarnIfOtherResourceOnPickupScan { get; set; }
        public int VHC_STS_Id_BlockIfOtherResourceOnOutScan { get; set; }
        public int VHC_STS_Id_BlockIfOtherResourceOnPickupScan { get; set; }
        public int VHC_EMP_Id { get; set; }
        public int VHC_VHT_Id { get; set; }
        public int VHC_PVT_Id { get; set; }
        public int VHC_HUB_Id { get; set; }
        public int VHC_VIN_Id { get; set; }
        public int VHC_VTM_Id { get; set; }
        public int VHC_SUP_Id { get; set; }
        public int VHC_CCP_Id { get; set; }
        public int VHC_RPS_Id { get; set; }
        public int VHC_REG_Id { get; set; }
        public int VHC_FEG_Id { get; set; }
        public int VHC_CEG_Id { get; set; }
        public int VHC_POL_Id { get; set; }
        public int VHC_GZO_Id { get; set; }
        public int VHC_IOS_Id { get; set; }
        public int VHC_FUE_Id { get; set; }
        /// <summary>
        /// Being bool?, these keep null as a third state apart from false, and Load fills them
        /// through the nullable bool helper.
        /// </summary>
        public bool? VHC_NoFuelExtra { get; set; }
        public bool? VHC_NoCurrencyExtra { get; set; }
        public bool VHC_AllowToRecalculateETAAutomatically { get; set; }
        public bool VHC_AllowToRecalculateRouteAutomatically { get; set; }
        public bool VHC_NeverWarnIfOtherResourceOnOutScan { get; set; }
        public bool VHC_NeverWarnIfOtherResourceOnPickupScan { get; set; }
        public bool VHC_NeverBlockIfOtherResourceOnOutScan { get; set; }
        public bool VHC_NeverBlockIfOtherResourceOnPickupScan { get; set; }
        public DateTime? VHC_ZoneEntryTime { get; set; }
        public DateTime? VHC_EmptyTime { get; set; }
        public int? VHC_QueuePosition { get; set; }
        public string VHC_Number { get; set; }
        public string VHC_Name { get; set; }
        public string VHC_Descr { get; set; }
        public string VHC_Brand { get; set; }
        public string VHC_Model { get; set; }
        public string VHC_Vintage { get; set; }
        public string VHC_RegNo { get; set; }
        public LocalDate? VHC_DeliveryDate { get; set; }
        public LocalDate? VHC_DiscardedDate { get; set; }
        public Decimal? VHC_Volume { get; set; }
        public Decimal? VHC_Area { get; set; }
        public Decimal? VHC_Weight { get; set; }
        public Decimal? VHC_LoadMeter { get; set; }
        public Decimal? VHC_ExtraDimension1 { get; set; }
        public Decimal? VHC_ExtraDimension2 { get; set; }
        public Decimal? VHC_ExtraDimension3 { get; set; }
        public Decimal? VHC_ExtraDimension4 { get; set; }
        public Decimal? VHC_ExtraDimension5 { get; set; }
        public Decimal? VHC_VehicleWeight { get; set; }
        public Decimal? VHC_TotalWeight { get; set; }
        public Decimal? VHC_Length { get; set; }
        public Decimal? VHC_Width { get; set; }
        public Decimal? VHC_Height { get; set; }
        public Decimal? VHC_Cost { get; set; }
        public Decimal? VHC_EmissionGramPerKM { get; set; }
        public Decimal? VHC_FuelConsumption { get; set; }
        public Decimal? VHC_EmissionPricingWeightCapacity { get; set; }
        public Decimal? VHC_RoutingFallbackLocationLongitude { get; set; }
        public Decimal? VHC_RoutingFallbackLocationLatitude { get; set; }
        public Decimal? VHC_RoutingHomeLocationLongitude { get; set; }
        public Decimal? VHC_RoutingHomeLocationLatitude { get; set; }
        public bool VHC_CostMandatory { get; set; }
        public string VHC_CargoHold { get; set; }
        public string VHC_Username { get; set; }
        public string VHC_FinanceCorporation { get; set; }
        public string VHC_FinanceAgreementNumber { get; set; }
        public LocalDate? VHC_FinanceAgreementEnds { get; set; }
        public string VHC_TransportLicenseNumber { get; set; }
        public string VHC_EmissionClass { get; set; }
        /// <summary>
        /// Condition Never makes System.Text.Json write this property even when it holds the
        /// default 0 and a serializer-wide ignore condition would otherwise drop it.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal VHC_ServiceTimeFactor { get; set; }
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]
        public decimal VHC_DrivingTimeFactor { get; set; }
        /// <summary>
        /// Pass-through to the inherited IsActive, so setting either one changes what the other
        /// returns.
        /// </summary>
        public bool VHC_Active { get { return IsActive; } set { IsActive = value; } }
        public bool VHC_SkipApproval { get; set; }
        public DateTime? VHC_ExternalUpdateLogTime { get; set; }
        public List<VehicleCapacity> VehicleCapacities { get; set; }
        public List<VehicleDeliveryOption> VehicleDeliveryOptions { get; set; }
        public List<WorkingSession> WorkingSessions { get; set; }
        public List<ActiveDevice> ActiveDevices { get; set; }
        public List<RoutingAttribute> RoutingAttributes { get; set; }
        public List<RegisterAttachment> RegisterAttachments { get; set; }
        /// <summary>
        /// Neither the constructor nor either loader assigns this, so it stays null until a caller
        /// sets it.
        /// </summary>
        public AccountingRuleGroup AccountingRules { get; set; }

        #endregion

        /// <summary>
        /// Setting the ids to 0 only repeats the int default; the assignments that change the
        /// outcome are the strings, the active flag, the two factors and the lists.
        /// </summary>
        public Vehicle()
        {
            VHC_Number = String.Empty;
            VHC_Name = String.Empty;
            VHC_Descr = String.Empty;
            VHC_Brand = String.Empty;
            VHC_Model = String.Empty;
            VHC_Vintage = String.Empty;
            VHC_RegNo = string.Empty;
            VHC_CargoHold = string.Empty;
            VHC_Username = string.Empty;
            VHC_FinanceCorporation= String.Empty;
            VHC_FinanceAgreementNumber= string.Empty;
            VHC_TransportLicenseNumber = String.Empty;
            VHC_EmissionClass = string.Empty;
            // Goes through the IsActive pass-through, so a new vehicle starts active.
            VHC_Active = true;
            VHC_EMP_Id = 0;
            VHC_PVT_Id = 0;
            VHC_HUB_Id = 0;
            VHC_VIN_Id = 0;
            VHC_VTM_Id = 0;
            VHC_SUP_Id = 0;
            VHC_CCP_Id = 0;
            VHC_RPS_Id = 0;
            VHC_REG_Id = 0;
            VHC_FEG_Id = 0;
            VHC_CEG_Id = 0;
            VHC_POL_Id = 0;
            VHC_GZO_Id = 0;
            VHC_IOS_Id = 0;
            VHC_FUE_Id = 0;
            // Both factors start at 1.0 rather than the decimal default of 0; Load replaces them
            // with the row's values.
            VHC_ServiceTimeFactor = 1.0M;
            VHC_DrivingTimeFactor = 1.0M;
            VHC_SkipApproval = false;
            VehicleCapacities = new List<VehicleCapacity>();
            VehicleDeliveryOptions = new List<VehicleDeliveryOption>();
            WorkingSessions = new List<WorkingSession>();
            ActiveDevices = new List<ActiveDevice>();
            RoutingAttributes = new List<RoutingAttribute>();
            RegisterAttachments = new List<RegisterAttachment>();
        }

        /// <summary>
        /// OFF_Id, VHC_Id and VHC_Active are unboxed directly, so those columns must hold non-null
        /// values of exactly int and bool or the cast throws InvalidCastException. The three text
        /// columns go through ToString, which turns a DBNull into an empty string. A column name
        /// absent from the row makes the DataRow indexer throw ArgumentException.
        /// </summary>
        public void LoadAsSearchResult(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            VHC_Id = (int)dr["VHC_Id"];
            VHC_REG_Id = Util.CheckForNullInteger(dr["VHC_REG_Id"]);
            VHC_Name = dr["VHC_Name"].ToString();
            VHC_Number = dr["VHC_Number"].ToString();
            VHC_RegNo = dr["VHC_RegNo"].ToString();
            VHC_Active = (bool)dr["VHC_Active"];           
        }
        /// <summary>
        /// Runs LoadAsSearchResult first, so the row must carry the search columns as well as the
        /// full set. Columns read by direct cast throw InvalidCastException on DBNull: VHC_VHT_Id,
        /// every plain bool flag, the Descr, Brand, Model, Vintage, Username, finance, licence and
        /// emission-class strings, and both factors. A missing column throws ArgumentException from
        /// the indexer.
        /// </summary>
        public void Load(DataRow dr)
        {
            LoadAsSearchResult(dr);
            VHC_EMP_Id = Util.CheckForNullInteger(dr["VHC_EMP_Id"]);
            // Unlike the other ids, this one is unboxed directly, so the column must be a non-null
            // Int32; a DBNull or a long value throws.
            VHC_VHT_Id = (int)dr["VHC_VHT_Id"];
            VHC_PVT_Id = Util.CheckForNullInteger(dr["VHC_PVT_Id"]);
            VHC_HUB_Id = Util.CheckForNullInteger(dr["VHC_HUB_Id"]);
            VHC_VIN_Id = Util.CheckForNullInteger(dr["VHC_VIN_Id"]);
            VHC_VTM_Id = Util.CheckForNullInteger(dr["VHC_VTM_Id"]);
            VHC_SUP_Id = Util.CheckForNullInteger(dr["VHC_SUP_Id"]);
            VHC_CCP_Id = Util.CheckForNullInteger(dr["VHC_CCP_Id"]);
            VHC_RPS_Id = Util.CheckForNullInteger(dr["VHC_RPS_Id"]);
            VHC_REG_Id = Util.CheckForNullInteger(dr["VHC_REG_Id"]);
            VHC_FEG_Id = Util.CheckForNullInteger(dr["VHC_FEG_Id"]);
            VHC_CEG_Id = Util.CheckForNullInteger(dr["VHC_CEG_Id"]);
            VHC_POL_Id = Util.CheckForNullInteger(dr["VHC_POL_Id"]);
            VHC_GZO_Id = Util.CheckForNullInteger(dr["VHC_GZO_Id"]);
            VHC_IOS_Id = Util.CheckForNullInteger(dr["VHC_IOS_Id"]);          
            VHC_FUE_Id = Util.CheckForNullInteger(dr["VHC_FUE_Id"]);
            // These two go through the nullable bool helper, while the plain bool columns just
            // below are unboxed and throw on DBNull.
            VHC_NoFuelExtra = Util.CheckForNullableBool(dr["VHC_NoFuelExtra"]);
            VHC_NoCurrencyExtra = Util.CheckForNullableBool(dr["VHC_NoCurrencyExtra"]);            
            VHC_AllowToRecalculateETAAutomatically = (bool)dr["VHC_AllowToRecalculateETAAutomatically"];
            VHC_AllowToRecalculateRouteAutomatically = (bool)dr["VHC_AllowToRecalculateRouteAutomatically"];
            VHC_ZoneEntryTime = Util.CheckForNullableDate(dr["VHC_ZoneEntryTime"]);
            VHC_EmptyTime = Util.CheckForNullableDate(dr["VHC_EmptyTime"]);
            // The queue position goes through the nullable integer helper, so a null column stays
            // null, as the property allows.
            VHC_QueuePosition = Util.CheckForNullableInteger(dr["VHC_QueuePosition"]);
            // The (string) cast throws on DBNull, unlike VHC_Name and VHC_Number in
            // LoadAsSearchResult, which become empty strings through ToString.
            VHC_Descr = (string)dr["VHC_Descr"];
            VHC_Brand = (string)dr["VHC_Brand"];
            VHC_Model = (string)dr["VHC_Model"];
            VHC_Vintage = (string)dr["VHC_Vintage"];
            // Date-only columns become NodaTime LocalDate values, which carry no time of day or
            // offset; the timestamp columns above use DateTime? instead.
            VHC_DeliveryDate = Util.CheckForNullableLocalDate(dr["VHC_DeliveryDate"]);
            VHC_DiscardedDate = Util.CheckForNullableLocalDate(dr["VHC_DiscardedDate"]);
            VHC_Volume = Util.CheckForNullableDecimal(dr["VHC_Volume"]);
            VHC_Area = Util.CheckForNullableDecimal(dr["VHC_Area"]);
            VHC_Weight = Util.CheckForNullableDecimal(dr["VHC_Weight"]);
            VHC_LoadMeter = Util.CheckForNullableDecimal(dr["VHC_LoadMeter"]);
            VHC_ExtraDimension1 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension1"]);
            VHC_ExtraDimension2 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension2"]);
            VHC_ExtraDimension3 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension3"]);
            VHC_ExtraDimension4 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension4"]);
            VHC_ExtraDimension5 = Util.CheckForNullableDecimal(dr["VHC_ExtraDimension5"]);
            VHC_VehicleWeight = Util.CheckForNullableDecimal(dr["VHC_VehicleWeight"]);
            VHC_TotalWeight = Util.CheckForNullableDecimal(dr["VHC_TotalWeight"]);
            VHC_Length = Util.CheckForNullableDecimal(dr["VHC_Length"]);
            VHC_Width = Util.CheckForNullableDecimal(dr["VHC_Width"]);
            VHC_Height = Util.CheckForNullableDecimal(dr["VHC_Height"]);
            VHC_EmissionGramPerKM = Util.CheckForNullableDecimal(dr["VHC_EmissionGramPerKM"]);
            VHC_FuelConsumption = Util.CheckForNullableDecimal(dr["VHC_FuelConsumption"]);
            VHC_EmissionPricingWeightCapacity = Util.CheckForNullableDecimal(dr["VHC_EmissionPricingWeightCapacity"]);
            VHC_RoutingFallbackLocationLongitude = Util.CheckForNullableDecimal(dr["VHC_RoutingFallbackLocationLongitude"]);
            VHC_RoutingFallbackLocationLatitude = Util.CheckForNullableDecimal(dr["VHC_RoutingFallbackLocationLatitude"]);
            VHC_RoutingHomeLocationLongitude = Util.CheckForNullableDecimal(dr["VHC_RoutingHomeLocationLongitude"]);
            VHC_RoutingHomeLocationLatitude = Util.CheckForNullableDecimal(dr["VHC_RoutingHomeLocationLatitude"]);
            VHC_Cost = Util.CheckForNullableDecimal(dr["VHC_Cost"]);
            VHC_CostMandatory = (bool)dr["VHC_CostMandatory"];
            // CargoHold is the only text column in Load that goes through a helper rather than a
            // (string) cast.
            VHC_CargoHold = Util.CheckForNullableString(dr["VHC_CargoHold"]);
            VHC_Username = (string)dr["VHC_Username"];            
            VHC_ExternalUpdateLogTime = Util.CheckForNullableDate(dr["VHC_ExternalUpdateLogTime"]);
            VHC_FinanceCorporation = (string)dr["VHC_FinanceCorporation"];
            VHC_FinanceAgreementNumber = (string)dr["VHC_FinanceAgreementNumber"];
            VHC_FinanceAgreementEnds = Util.CheckForNullableLocalDate(dr["VHC_FinanceAgreementEnds"]);
            VHC_TransportLicenseNumber= (string)dr["VHC_TransportLicenseNumber"];
            VHC_EmissionClass = (string)dr["VHC_EmissionClass"];
            // Unboxed as decimal, so each column must hold a non-null decimal; whatever it holds
            // replaces the constructor's 1.0.
            VHC_ServiceTimeFactor = (decimal)dr["VHC_ServiceTimeFactor"];
            VHC_DrivingTimeFactor = (decimal)dr["VHC_DrivingTimeFactor"];
            VHC_SkipApproval = (bool)dr["VHC_SkipApproval"];
            // The four STS ids go through the null integer helper, while the four Never flags that
            // follow are unboxed as bool and need non-null columns.
            VHC_STS_Id_WarnIfOtherResourceOnOutScan = Util.CheckForNullInteger(dr["VHC_STS_Id_WarnIfOtherResourceOnOutScan"]);
            VHC_STS_Id_WarnIfOtherResourceOnPickupScan = Util.CheckForNullInteger(dr["VHC_STS_Id_WarnIfOtherResourceOnPickupScan"]);
            VHC_STS_Id_BlockIfOtherResourceOnOutScan = Util.CheckForNullInteger(dr["VHC_STS_Id_BlockIfOtherResourceOnOutScan"]);
            VHC_STS_Id_BlockIfOtherResourceOnPickupScan = Util.CheckForNullInteger(dr["VHC_STS_Id_BlockIfOtherResourceOnPickupScan"]);
            VHC_NeverWarnIfOtherResourceOnOutScan = (bool)dr["VHC_NeverWarnIfOtherResourceOnOutScan"];
            VHC_NeverWarnIfOtherResourceOnPickupScan = (bool)dr["VHC_NeverWarnIfOtherResourceOnPickupScan"];
            VHC_NeverBlockIfOtherResourceOnOutScan = (bool)dr["VHC_NeverBlockIfOtherResourceOnOutScan"];
            VHC_NeverBlockIfOtherResourceOnPickupScan = (bool)dr["VHC_NeverBlockIfOtherResourceOnPickupScan"];
        }
    }
}
