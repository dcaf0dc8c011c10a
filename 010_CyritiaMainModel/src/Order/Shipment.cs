/*
 * Turns rows of shipment-related tables into in-memory objects: Shipment, ShipmentExtraResource,
 * ShipmentSyncAction and UnknownFreightBillScan. Each class derives from OrderModelBase, overrides
 * Id to read and write its own key property, and has a Load method that copies a DataRow into its
 * properties column by column. Columns that must hold a value are cast directly. Optional columns
 * go through Util.CheckForNull* helpers, which map NULL either to a nullable property or to a
 * fallback value. Load needs every named column in the row, because the DataRow string indexer
 * throws ArgumentException for an unknown column.
 */
using NodaTime;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Data;
using System.Text.Json.Serialization;
using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Model.Order
{
    /// <summary>
    /// One shipment row, plus in-memory state that never touches the table. Properties carry their
    /// column names. A property is nullable only where Load reads it through a nullable helper, so
    /// a NULL survives as null only in those properties.
    /// </summary>
    public class Shipment : OrderModelBase
    {
        /// <summary>
        /// Id and SHI_Id share storage. Setting either changes the other, and Load setting SHI_Id
        /// also sets the Id that base-class code sees.
        /// </summary>
        public override int Id { get { return SHI_Id; } set { SHI_Id = value; } }
        public int SHI_Id { get; set; }
        /// <summary>
        /// SHI_DEL_Id is cast directly in Load, so the row must hold a non-NULL int here.
        /// </summary>
        public int SHI_DEL_Id { get; set; }
        /// <summary>
        /// This and the other plain int foreign keys filled through CheckForNullInteger stay
        /// non-nullable. A NULL column becomes whatever that helper returns, and afterwards it
        /// can't be told apart from a stored value equal to that result.
        /// </summary>
        public int SHI_DEL_Id_Consignment { get; set; }
        public int SHI_DEL_Id_StatisticsConsignment { get; set; }
        public int SHI_STS_Id { get; set; }
        public int SHI_STY_Id { get; set; }
        public int SHI_ADR_Id_From { get; set; }
        public int SHI_ADR_Id_To { get; set; }
        public int SHI_OFF_Id_Resource { get; set; }
        public int SHI_EMP_Id { get; set; }
        public int SHI_VHC_Id { get; set; }
        public int SHI_VHC_Id_Trailer { get; set; }
        public int SHI_WSE_Id { get; set; }
        public int SHI_SCO_Id { get; set; }
        public int SHI_ROU_OFF_Id { get; set; }
        public int SHI_ROU_Id { get; set; }
        public int SHI_PST_Id_ResourcePricing { get; set; }
        public int SHI_REG_Id { get; set; }
        public int SHI_TAX_Id { get; set; }
        public int SHI_CUR_Id { get; set; }
        public int SHI_TRA_Id { get; set; }
        public int SHI_FBO_Id { get; set; }
        public bool SHI_Locked { get; set; }
        public bool SHI_Trashed { get; set; }
        public bool SHI_Problem { get; set; }
        public bool SHI_NotToBeCredited { get; set; }
        public bool SHI_ShipmentChecked { get; set; }
        public bool SHI_NoFuelExtra { get; set; }
        public bool SHI_NoCurrencyExtra { get; set; }
        public bool SHI_DoNotAutoConsign { get; set; }
        public int SHI_Order { get; set; }
        public int SHI_ShipmentTypeIndex { get; set; }
        /// <summary>
        /// These address indexes are int? and are read with CheckForNullableInteger, so a NULL
        /// column stays null here rather than becoming a number.
        /// </summary>
        public int? SHI_AddressIndexFrom { get; set; }
        public int? SHI_AddressIndexTo { get; set; }
        public int? SHI_AddressIndexFrom_Suggestion { get; set; }
        public int? SHI_AddressIndexTo_Suggestion { get; set; }
        /// <summary>
        /// Nullable, so "no manual price" (null) stays distinct from a manual price of 0.
        /// </summary>
        public decimal? SHI_ManualPrice { get; set; }

        /// <summary>
        /// Condition Never makes System.Text.Json write and read this property even when the
        /// serializer options skip default values. Otherwise a factor of 0 would be left out of the
        /// JSON, and deserializing would keep the constructor's 1 instead.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]  //Never required to mark it serializable
        public decimal SHI_SharingFactor { get; set; }
        public bool SHI_SharingFactorManualEdit { get; set; }
        public decimal? SHI_CustomerManualPrice { get; set; }
        public decimal? SHI_CancellationReduction { get; set; }
        /// <summary>
        /// The only NodaTime value here: a date with no time of day. The pickup and delivery
        /// windows below use DateTime.
        /// </summary>
        public LocalDate? SHI_ShipmentDate { get; set; }
        /// <summary>
        /// Non-nullable even though Load reads it through CheckForNullDate. A NULL column becomes
        /// that helper's fallback date, not null.
        /// </summary>
        public DateTime SHI_EarliestPickupDateTime { get; set; }
        public DateTime SHI_LatestPickupDateTime { get; set; }
        public DateTime SHI_EarliestDeliveryDateTime { get; set; }
        public DateTime SHI_LatestDeliveryDateTime { get; set; }
        /// <summary>
        /// These eight enum properties are stored as integers. Load casts them from
        /// CheckForNullInteger, and a C# enum cast does not check membership, so any stored integer
        /// is kept even when no named member matches it.
        /// </summary>
        public TTY_TimeType SHI_TTY_Id_EarliestPickupDate { get; set; }
        public TTY_TimeType SHI_TTY_Id_LatestPickupDate { get; set; }
        public TTY_TimeType SHI_TTY_Id_EarliestDeliveryDate { get; set; }
        public TTY_TimeType SHI_TTY_Id_LatestDeliveryDate { get; set; }
        public TTY_TimeType SHI_TTY_Id_EarliestPickupTime { get; set; }
        public TTY_TimeType SHI_TTY_Id_LatestPickupTime { get; set; }
        public TTY_TimeType SHI_TTY_Id_EarliestDeliveryTime { get; set; }
        public TTY_TimeType SHI_TTY_Id_LatestDeliveryTime { get; set; }
        /// <summary>
        /// Unlike the window bounds above, these estimate and log times are nullable and read
        /// through CheckForNullableDate, so "not set" stays null.
        /// </summary>
        public DateTime? SHI_EstimatedPickupTime { get; set; }
        public DateTime? SHI_EstimatedDeliveryTime { get; set; }
        public DateTime? SHI_AutomaticEstimatedPickupTime { get; set; }
        public DateTime? SHI_AutomaticEstimatedDeliveryTime { get; set; }
        public DateTime? SHI_EstimatedPickupTime_Suggestion { get; set; }
        public DateTime? SHI_EstimatedDeliveryTime_Suggestion { get; set; }
        public DateTime? SHI_LogPickupTime { get; set; }
        public DateTime? SHI_LogDeliveryTime { get; set; }
        public decimal? SHI_TimeMinutes { get; set; }
        public decimal? SHI_CustomerTimeMinutes { get; set; }
        public decimal? SHI_CalculatedTimeMinutes { get; set; }
        public decimal? SHI_CalculatedCustomerTimeMinutes { get; set; }
        public decimal? SHI_DrivingTimeMinutes { get; set; }
        public decimal? SHI_CalculatedDrivingTimeMinutes { get; set; }
        public decimal? SHI_DistanceKM { get; set; }
        public decimal? SHI_CalculatedDistanceKM { get; set; }
        public decimal? SHI_CustomerDistanceKM { get; set; }
        public decimal? SHI_CalculatedCustomerDistanceKM { get; set; }
        public decimal? SHI_OdometerStart { get; set; }
        public decimal? SHI_OdometerEnd { get; set; }
        public decimal? SHI_FuelUsageStart { get; set; }
        public decimal? SHI_FuelUsageEnd { get; set; }
        public decimal? SHI_AreaWeight { get; set; }
        public decimal? SHI_VolumeWeight { get; set; }
        public decimal? SHI_LoadMeterWeight { get; set; }
        public decimal? SHI_ExtraDimension1Weight { get; set; }
        public decimal? SHI_ExtraDimension2Weight { get; set; }
        public decimal? SHI_ExtraDimension3Weight { get; set; }
        public decimal? SHI_ExtraDimension4Weight { get; set; }
        public decimal? SHI_ExtraDimension5Weight { get; set; }
        public decimal? SHI_TripCost { get; set; }
        /// <summary>
        /// The income, cost and resource-value decimals are cast directly in Load, so a NULL in any
        /// of these columns makes Load throw InvalidCastException.
        /// </summary>
        public decimal SHI_Income { get; set; }
        public decimal SHI_IndirectIncome { get; set; }
        public decimal SHI_InternalIndirectIncome { get; set; }
        public decimal SHI_Cost { get; set; }
        public decimal SHI_IndirectCost { get; set; }
        public decimal SHI_InternalIndirectCost { get; set; }
        public decimal SHI_ResourceValue { get; set; }
        public decimal SHI_InternalIndirectResourceValue { get; set; }
        /// <summary>
        /// The constructor gives all three strings the value "". Load reads this one through a
        /// different helper than SHI_SubcontractorResource and SHI_Info.
        /// </summary>
        public string SHI_ExternalId { get; set; }
        public string SHI_SubcontractorResource { get; set; }
        public string SHI_Info { get; set; }
        /// <summary>
        /// This is used for grouping several shipments together. This shipment doesn't have an own deduction. It's just used to simplify editing.
        /// </summary>
        public bool SHI_MainShipment { get; set; }
        /// <summary>
        /// Used only for main shipments. Specifics the share of maindeduction for this delivery
        /// </summary>
        public decimal? SHI_MainShipmentDeductionShare { get; set; }
        /// <summary>
        /// Estimated emission in kilograms
        /// </summary>
        public decimal? SHI_EmissionEstimate { get; set; }
        /// <summary>
        /// Estimated emission in kilograms (calculated automatically)
        /// </summary>
        public decimal? SHI_CalculatedEmissionEstimate { get; set; }

        /// <summary>
        /// Starts true through the initializer, and Load overwrites it from the row. Condition
        /// Never serves the same purpose as on SHI_SharingFactor: a false value is still written,
        /// so reading it back does not restore the default true.
        /// </summary>
        [JsonIgnore(Condition = JsonIgnoreCondition.Never)]  //Never required to mark it serializable
        public bool SHI_ValidOrder { get; set; } = true;

        #region Not db fields

        /// <summary>
        /// Load fills only SHI_ADR_Id_From and SHI_ADR_Id_To. These objects stay null until other
        /// code assigns them.
        /// </summary>
        public Address AddressFrom { get; set; }
        public Address AddressTo { get; set; }

        /// <summary>
        /// Neither the constructor nor Load sets these flags, so a freshly loaded shipment has all
        /// four false.
        /// </summary>
        public bool PriceChanged { get; set; }
        public bool ResourceChanged { get; set; }
        public bool RouteChanged { get; set; }
        public bool LockedChanged { get; set; }

        #endregion

        /// <summary>
        /// The base constructor runs first, then the three strings get "" and the sharing factor
        /// gets 1m. Properties not set here keep their type defaults, for example 0 ids and null
        /// nullable values.
        /// </summary>
        public Shipment() : base()
        {
            SHI_SubcontractorResource = "";
            SHI_Info = "";
            SHI_ExternalId = "";
            SHI_SharingFactor = 1m;
        }
        /// <summary>
        /// Fills every column-backed property from one row. Load must run on a row carrying all
        /// SHI_ columns plus OFF_Id. A missing column throws ArgumentException, and a NULL in a
        /// directly cast column throws InvalidCastException, leaving the object partly filled.
        /// Non-db properties such as AddressFrom and PriceChanged are not touched.
        /// </summary>
        public void Load(DataRow dr)
        {
            // OFF_Id is a base-class property and is read like the shipment's own required
            // columns.
            OFF_Id = (int)dr["OFF_Id"];
            SHI_Id = (int)dr["SHI_Id"];
            SHI_DEL_Id = (int)dr["SHI_DEL_Id"];
            SHI_DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"]);
            SHI_DEL_Id_StatisticsConsignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_StatisticsConsignment"]);
            SHI_STS_Id = (int)dr["SHI_STS_Id"];
            SHI_STY_Id = (int)dr["SHI_STY_Id"];
            SHI_ADR_Id_From = (int)dr["SHI_ADR_Id_From"];
            SHI_ADR_Id_To = (int)dr["SHI_ADR_Id_To"];
            SHI_OFF_Id_Resource = (int)dr["SHI_OFF_Id_Resource"];
            SHI_EMP_Id = Util.CheckForNullInteger(dr["SHI_EMP_Id"]);
            SHI_VHC_Id = Util.CheckForNullInteger(dr["SHI_VHC_Id"]);
            SHI_VHC_Id_Trailer = Util.CheckForNullInteger(dr["SHI_VHC_Id_Trailer"]);
            SHI_WSE_Id = Util.CheckForNullInteger(dr["SHI_WSE_Id"]);
            SHI_SCO_Id = Util.CheckForNullInteger(dr["SHI_SCO_Id"]);
            SHI_ROU_OFF_Id = Util.CheckForNullInteger(dr["SHI_ROU_OFF_Id"]);
            SHI_ROU_Id = Util.CheckForNullInteger(dr["SHI_ROU_Id"]);
            SHI_PST_Id_ResourcePricing = Util.CheckForNullInteger(dr["SHI_PST_Id_ResourcePricing"]);
            SHI_REG_Id = Util.CheckForNullInteger(dr["SHI_REG_Id"]);
            SHI_TAX_Id = Util.CheckForNullInteger(dr["SHI_TAX_Id"]);
            SHI_CUR_Id = Util.CheckForNullInteger(dr["SHI_CUR_Id"]);
            SHI_TRA_Id = Util.CheckForNullInteger(dr["SHI_TRA_Id"]);
            SHI_FBO_Id = Util.CheckForNullInteger(dr["SHI_FBO_Id"]);
            SHI_Locked = (bool)dr["SHI_Locked"];
            SHI_Trashed = (bool)dr["SHI_Trashed"];
            SHI_Problem = (bool)dr["SHI_Problem"];
            // Overwrites the initializer's true. If the column is NULL, the direct cast throws
            // instead of keeping true.
            SHI_ValidOrder = (bool)dr["SHI_ValidOrder"];
            SHI_NotToBeCredited = (bool)dr["SHI_NotToBeCredited"];
            SHI_ShipmentChecked = (bool)dr["SHI_ShipmentChecked"];
            SHI_NoFuelExtra = (bool)dr["SHI_NoFuelExtra"];
            SHI_NoCurrencyExtra = (bool)dr["SHI_NoCurrencyExtra"];
            SHI_DoNotAutoConsign = (bool)dr["SHI_DoNotAutoConsign"];
            SHI_Order = (int)dr["SHI_Order"];
            SHI_ShipmentTypeIndex = (int)dr["SHI_ShipmentTypeIndex"];
            SHI_AddressIndexFrom = Util.CheckForNullableInteger(dr["SHI_AddressIndexFrom"]);
            SHI_AddressIndexTo = Util.CheckForNullableInteger(dr["SHI_AddressIndexTo"]);
            SHI_AddressIndexFrom_Suggestion = Util.CheckForNullableInteger(dr["SHI_AddressIndexFrom_Suggestion"]);
            SHI_AddressIndexTo_Suggestion = Util.CheckForNullableInteger(dr["SHI_AddressIndexTo_Suggestion"]);
            SHI_ManualPrice = Util.CheckForNullableDecimal(dr["SHI_ManualPrice"]);
            // Cast directly, so a NULL throws rather than falling back to the constructor's 1m.
            SHI_SharingFactor = (decimal)dr["SHI_SharingFactor"];
            SHI_SharingFactorManualEdit = (bool)dr["SHI_SharingFactorManualEdit"];
            SHI_CustomerManualPrice = Util.CheckForNullableDecimal(dr["SHI_CustomerManualPrice"]);
            SHI_CancellationReduction = Util.CheckForNullableDecimal(dr["SHI_CancellationReduction"]);
            SHI_ShipmentDate = Util.CheckForNullableLocalDate(dr["SHI_ShipmentDate"]);
            // Non-nullable target, so a NULL window bound becomes CheckForNullDate's fallback
            // value.
            SHI_EarliestPickupDateTime = Util.CheckForNullDate(dr["SHI_EarliestPickupDateTime"]);
            SHI_LatestPickupDateTime = Util.CheckForNullDate(dr["SHI_LatestPickupDateTime"]);
            SHI_EarliestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_EarliestDeliveryDateTime"]);
            SHI_LatestDeliveryDateTime = Util.CheckForNullDate(dr["SHI_LatestDeliveryDateTime"]);
            // The helper's int result is cast straight to the enum, and a NULL column becomes the
            // enum member whose value equals that helper's null result.
            SHI_TTY_Id_EarliestPickupDate = (TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_EarliestPickupDate"]);
            SHI_TTY_Id_LatestPickupDate = (TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_LatestPickupDate"]);
            SHI_TTY_Id_EarliestDeliveryDate = (TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_EarliestDeliveryDate"]);
            SHI_TTY_Id_LatestDeliveryDate = (TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_LatestDeliveryDate"]);
            SHI_TTY_Id_EarliestPickupTime = (TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_EarliestPickupTime"]);
            SHI_TTY_Id_LatestPickupTime = (TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_LatestPickupTime"]);
            SHI_TTY_Id_EarliestDeliveryTime = (TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_EarliestDeliveryTime"]);
            SHI_TTY_Id_LatestDeliveryTime = (TTY_TimeType)Util.CheckForNullInteger(dr["SHI_TTY_Id_LatestDeliveryTime"]);
            SHI_EstimatedPickupTime = Util.CheckForNullableDate(dr["SHI_EstimatedPickupTime"]);
            SHI_EstimatedDeliveryTime = Util.CheckForNullableDate(dr["SHI_EstimatedDeliveryTime"]);
            SHI_AutomaticEstimatedPickupTime = Util.CheckForNullableDate(dr["SHI_AutomaticEstimatedPickupTime"]);
            SHI_AutomaticEstimatedDeliveryTime = Util.CheckForNullableDate(dr["SHI_AutomaticEstimatedDeliveryTime"]);
            SHI_EstimatedPickupTime_Suggestion = Util.CheckForNullableDate(dr["SHI_EstimatedPickupTime_Suggestion"]);
            SHI_EstimatedDeliveryTime_Suggestion = Util.CheckForNullableDate(dr["SHI_EstimatedDeliveryTime_Suggestion"]);
            SHI_LogPickupTime = Util.CheckForNullableDate(dr["SHI_LogPickupTime"]);
            SHI_LogDeliveryTime = Util.CheckForNullableDate(dr["SHI_LogDeliveryTime"]);
            SHI_TimeMinutes = Util.CheckForNullableDecimal(dr["SHI_TimeMinutes"]);
            SHI_CustomerTimeMinutes = Util.CheckForNullableDecimal(dr["SHI_CustomerTimeMinutes"]);
            SHI_CalculatedTimeMinutes = Util.CheckForNullableDecimal(dr["SHI_CalculatedTimeMinutes"]);
            SHI_CalculatedCustomerTimeMinutes = Util.CheckForNullableDecimal(dr["SHI_CalculatedCustomerTimeMinutes"]);
            SHI_DrivingTimeMinutes = Util.CheckForNullableDecimal(dr["SHI_DrivingTimeMinutes"]);
            SHI_CalculatedDrivingTimeMinutes = Util.CheckForNullableDecimal(dr["SHI_CalculatedDrivingTimeMinutes"]);
            SHI_DistanceKM = Util.CheckForNullableDecimal(dr["SHI_DistanceKM"]);
            SHI_CalculatedDistanceKM = Util.CheckForNullableDecimal(dr["SHI_CalculatedDistanceKM"]);
            SHI_CustomerDistanceKM = Util.CheckForNullableDecimal(dr["SHI_CustomerDistanceKM"]);
            SHI_CalculatedCustomerDistanceKM = Util.CheckForNullableDecimal(dr["SHI_CalculatedCustomerDistanceKM"]);
            SHI_OdometerStart = Util.CheckForNullableDecimal(dr["SHI_OdometerStart"]);
            SHI_OdometerEnd = Util.CheckForNullableDecimal(dr["SHI_OdometerEnd"]);
            SHI_FuelUsageStart = Util.CheckForNullableDecimal(dr["SHI_FuelUsageStart"]);
            SHI_FuelUsageEnd = Util.CheckForNullableDecimal(dr["SHI_FuelUsageEnd"]);
            SHI_AreaWeight = Util.CheckForNullableDecimal(dr["SHI_AreaWeight"]);
            SHI_VolumeWeight = Util.CheckForNullableDecimal(dr["SHI_VolumeWeight"]);
            SHI_LoadMeterWeight = Util.CheckForNullableDecimal(dr["SHI_LoadMeterWeight"]);
            SHI_EmissionEstimate = Util.CheckForNullableDecimal(dr["SHI_EmissionEstimate"]);
            SHI_CalculatedEmissionEstimate = Util.CheckForNullableDecimal(dr["SHI_CalculatedEmissionEstimate"]);
            SHI_ExtraDimension1Weight = Util.CheckForNullableDecimal(dr["SHI_ExtraDimension1Weight"]);
            SHI_ExtraDimension2Weight = Util.CheckForNullableDecimal(dr["SHI_ExtraDimension2Weight"]);
            SHI_ExtraDimension3Weight = Util.CheckForNullableDecimal(dr["SHI_ExtraDimension3Weight"]);
            SHI_ExtraDimension4Weight = Util.CheckForNullableDecimal(dr["SHI_ExtraDimension4Weight"]);
            SHI_ExtraDimension5Weight = Util.CheckForNullableDecimal(dr["SHI_ExtraDimension5Weight"]);
            SHI_TripCost = Util.CheckForNullableDecimal(dr["SHI_TripCost"]);
            SHI_Income = (decimal)dr["SHI_Income"];
            SHI_IndirectIncome = (decimal)dr["SHI_IndirectIncome"];
            SHI_InternalIndirectIncome = (decimal)dr["SHI_InternalIndirectIncome"];
            SHI_Cost = (decimal)dr["SHI_Cost"];
            SHI_IndirectCost = (decimal)dr["SHI_IndirectCost"];
            SHI_InternalIndirectCost = (decimal)dr["SHI_InternalIndirectCost"];
            SHI_ResourceValue = (decimal)dr["SHI_ResourceValue"];
            SHI_InternalIndirectResourceValue = (decimal)dr["SHI_InternalIndirectResourceValue"];
            // Uses CheckForNullableString, unlike SHI_SubcontractorResource and SHI_Info below.
            // Don't assume a NULL here comes back as the constructor's "" until that helper is
            // checked.
            SHI_ExternalId = Util.CheckForNullableString(dr["SHI_ExternalId"]);
            SHI_MainShipment = (bool)dr["SHI_MainShipment"];
            SHI_MainShipmentDeductionShare = Util.CheckForNullableDecimal(dr["SHI_MainShipmentDeductionShare"]);
            SHI_SubcontractorResource = Util.CheckForNullString(dr["SHI_SubcontractorResource"]);
            SHI_Info = Util.CheckForNullString(dr["SHI_Info"]);

            // Runs after every assignment so that what it records for Shipment reflects the
            // complete loaded row. Properties set after this call are not covered by it.
            this.SetOriginalValues<Shipment>();
        }
    }

    /// <summary>
    /// A resource row tied to a shipment through SER_SHI_Id. It has its own employee, vehicle and
    /// subcontractor ids, alongside the ones the shipment itself carries.
    /// </summary>
    public class ShipmentExtraResource : OrderModelBase
    {
        /// <summary>
        /// Id and SER_Id share storage, so base-class code using Id reads and writes SER_Id.
        /// </summary>
        public override int Id { get { return SER_Id; } set { SER_Id = value; } }
        public int SER_Id { get; set; }
        public int SER_SHI_Id { get; set; }
        public int SER_OFF_Id_Resource { get; set; }
        public int SER_EMP_Id { get; set; }
        public int SER_VHC_Id { get; set; }
        public int SER_WSE_Id { get; set; }
        public int SER_SCO_Id { get; set; }

        #region Not db-fields
        /// <summary>
        /// Load sets only SER_SHI_Id. This reference stays null until other code links the owning
        /// Shipment.
        /// </summary>
        public Shipment Shipment { get; set; }

        /// <summary>
        /// SER_Id, SER_SHI_Id, SER_OFF_Id_Resource and OFF_Id must be non-NULL ints, or the cast
        /// throws. The four remaining ids map NULL through CheckForNullInteger.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            SER_Id = (int)dr["SER_Id"];
            SER_SHI_Id = (int)dr["SER_SHI_Id"];
            SER_OFF_Id_Resource = (int)dr["SER_OFF_Id_Resource"];
            SER_EMP_Id = Util.CheckForNullInteger(dr["SER_EMP_Id"]);
            SER_VHC_Id = Util.CheckForNullInteger(dr["SER_VHC_Id"]);
            SER_WSE_Id = Util.CheckForNullInteger(dr["SER_WSE_Id"]);
            SER_SCO_Id = Util.CheckForNullInteger(dr["SER_SCO_Id"]);

            // Called last, after all columns are assigned, in the same way as Shipment.Load.
            this.SetOriginalValues<ShipmentExtraResource>();
        }
        #endregion
    }
    /// <summary>
    /// Its row mixes SYA_ columns with DEL_Id, EDT_Id, EDT_PauseExport, EDT_Active and ETP_Name.
    /// Load therefore needs a row that carries all of them.
    /// </summary>
    public class ShipmentSyncAction : OrderModelBase
    {
        /// <summary>
        /// Id and SYA_Id share storage, so base-class code using Id reads and writes SYA_Id.
        /// </summary>
        public override int Id { get { return SYA_Id; } set { SYA_Id = value; } }
        public int DEL_Id { get; set; }
        public int SYA_Id { get; set; }
        public int EDT_Id { get; set; }
        public int SYA_EMT_Id { get; set; }
        public int SYA_SHI_Id { get; set; }
        /// <summary>
        /// SYA_SHI_Id, SYA_ERE_Id and SYA_PAC_Id are plain ints filled through CheckForNullInteger.
        /// A NULL reference becomes that helper's fallback value.
        /// </summary>
        public int SYA_ERE_Id { get; set; }
        public int SYA_PAC_Id { get; set; }
        public int SYA_BatchCount { get; set; }
        public int SYA_RetryCount { get; set; }
        public DateTime SYA_CreateTime { get; set; }
        /// <summary>
        /// The handled, earliest-handle and last-retry times are nullable, so "not yet" stays null.
        /// SYA_CreateTime is cast directly and must be present.
        /// </summary>
        public DateTime? SYA_HandledTime { get; set; }
        public DateTime? SYA_EarliestHandleTime { get; set; }
        public DateTime? SYA_LastRetry { get; set; }
        public bool SYA_IsCopy { get; set; }
        public bool SYA_IsCanceled { get; set; }
        public bool EDT_PauseExport { get; set; }
        /// <summary>
        /// No storage of its own: it forwards to the base IsActive. Loading EDT_Active therefore
        /// sets IsActive.
        /// </summary>
        public bool EDT_Active { get { return IsActive; } set { IsActive = value; } }

        #region Not db-fields
        public string ETP_Name { get; set; }

        /// <summary>
        /// Fills every property from one row. SYA_BatchCount, SYA_RetryCount, the two booleans and
        /// the EDT_ flags are cast directly, so a NULL in any of them throws InvalidCastException.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            DEL_Id = (int)dr["DEL_Id"];
            SYA_Id = (int)dr["SYA_Id"];
            EDT_Id = (int)dr["EDT_Id"];
            SYA_EMT_Id = (int)dr["SYA_EMT_Id"];
            SYA_SHI_Id = Util.CheckForNullInteger(dr["SYA_SHI_Id"]);
            SYA_ERE_Id = Util.CheckForNullInteger(dr["SYA_ERE_Id"]);
            SYA_PAC_Id = Util.CheckForNullInteger(dr["SYA_PAC_Id"]);
            SYA_BatchCount = (int)dr["SYA_BatchCount"];
            SYA_RetryCount = (int)dr["SYA_RetryCount"];
            SYA_CreateTime = (DateTime)dr["SYA_CreateTime"];
            SYA_HandledTime = Util.CheckForNullableDate(dr["SYA_HandledTime"]);
            SYA_EarliestHandleTime = Util.CheckForNullableDate(dr["SYA_EarliestHandleTime"]);
            SYA_LastRetry = Util.CheckForNullableDate(dr["SYA_LastRetry"]);
            SYA_IsCopy = (bool)dr["SYA_IsCopy"];
            SYA_IsCanceled = (bool)dr["SYA_IsCanceled"];
            EDT_PauseExport = (bool)dr["EDT_PauseExport"];
            EDT_Active = (bool)dr["EDT_Active"];
            // ToString on DBNull.Value gives an empty string, so a NULL name becomes "" rather
            // than null.
            ETP_Name = dr["ETP_Name"].ToString();
        }
        #endregion
    }
    /// <summary>
    /// A scan row keyed by UFS_Id. It records the scan time, an optional undo time, the user, the
    /// resource office, and optional hub, employee, vehicle and subcontractor ids.
    /// </summary>
    public class UnknownFreightBillScan : OrderModelBase
    {
        /// <summary>
        /// Id and UFS_Id share storage, so base-class code using Id reads and writes UFS_Id.
        /// </summary>
        public override int Id { get { return UFS_Id; } set { UFS_Id = value; } }
        public int UFS_Id { get; set; }
        public int UFS_DEL_Id { get; set; }
        public int UFS_PSY_Id { get; set; }
        public int UFS_HUB_Id { get; set; }
        public int UFS_USR_Id { get; set; }
        public int UFS_OFF_Id_Resource { get; set; }
        public int UFS_EMP_Id { get; set; }
        public int UFS_VHC_Id { get; set; }
        public int UFS_SCO_Id { get; set; }
        public DateTime UFS_ScanTime { get; set; }
        /// <summary>
        /// Nullable, and read through CheckForNullableDate. A NULL column means no undo time has
        /// been stored, while UFS_ScanTime is always required.
        /// </summary>
        public DateTime? UFS_UndoScanTime { get; set; }
        /// <summary>
        /// UFS_DEL_Id, UFS_PSY_Id, UFS_USR_Id, UFS_OFF_Id_Resource, UFS_ScanTime and OFF_Id are
        /// cast directly and must be non-NULL. The hub, employee, vehicle and subcontractor ids map
        /// NULL through CheckForNullInteger.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            UFS_Id = (int)dr["UFS_Id"];
            UFS_DEL_Id = (int)dr["UFS_DEL_Id"];
            UFS_PSY_Id = (int)dr["UFS_PSY_Id"];
            UFS_HUB_Id = Util.CheckForNullInteger(dr["UFS_HUB_Id"]);
            UFS_USR_Id = (int)dr["UFS_USR_Id"];
            UFS_OFF_Id_Resource = (int)dr["UFS_OFF_Id_Resource"];
            UFS_EMP_Id = Util.CheckForNullInteger(dr["UFS_EMP_Id"]);
            UFS_VHC_Id = Util.CheckForNullInteger(dr["UFS_VHC_Id"]);
            UFS_SCO_Id = Util.CheckForNullInteger(dr["UFS_SCO_Id"]);
            UFS_ScanTime = (DateTime)dr["UFS_ScanTime"];
            UFS_UndoScanTime = Util.CheckForNullableDate(dr["UFS_UndoScanTime"]);

            // Called after all assignments, so the UnknownFreightBillScan record covers the fully
            // loaded row.
            this.SetOriginalValues<UnknownFreightBillScan>();
        }
    }
}
