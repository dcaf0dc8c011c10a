/*
 * Holds one flattened order-check search row: consignment data, sender and receiver addresses,
 * time windows, scan events, prices, costs, per-leg resources and, optionally, one shipment and
 * one price item, all as settable properties. Load fills the consignment-level fields from a
 * DataRow. LoadShipmentDetails and LoadPriceItemDetails then take further rows and overwrite some
 * of those same fields (status, resource ids, hub ids, route name, time windows, log times, income
 * and cost, price-item extra ids) with shipment or price-item values. Because of these overwrites,
 * call order decides which value survives: Load has to run first, and copies such as
 * LogOrderPickupTime and DEL_LatestDeliveryDateTime keep the consignment values that a shipment
 * load replaces. Columns read with a direct cast must never be DBNull, or the cast throws
 * InvalidCastException; the other columns are passed to Util helpers instead.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    /// <summary>
    /// A property bag derived from ModelBase. No property checks its value, so whatever a Load
    /// method reads from the row is stored as is. Fields that no Load call touches keep their type
    /// default (0, false or null) or the value the constructor gave them.
    /// </summary>
    public class OrderCheckSearchResult : ModelBase
    {
        /// <summary>
        /// Key of the consignment, read by direct cast from the DEL_Id column. A DBNull there makes
        /// Load throw after OFF_Id is already set, which leaves the instance partly filled.
        /// </summary>
        public int DEL_Id { get; set; }

        /// <summary>
        /// The three DEL_DEL_Id links are read through Util.CheckForNullInteger rather than a cast.
        /// Because they are plain int, the property has no null state, so an absent link shows up
        /// as whatever that helper returns.
        /// </summary>
        public int DEL_DEL_Id_Combination { get; set; }

        public int DEL_DEL_Id_SpawnParent { get; set; }

        public int DEL_DEL_Id_CopyReferer { get; set; }

        /// <summary>
        /// Stored as one string from the ConsignmentOrderIds column; nothing in this class splits
        /// or parses it.
        /// </summary>
        public string ConsignmentOrderIds { get; set; }

        public int DEL_DIS_Id { get; set; }

        /// <summary>
        /// Status id. Load fills it from the DEL_STS_Id column, and LoadShipmentDetails replaces it
        /// with SHI_STS_Id, so after a shipment load it equals SHI_STS_Id. Example: a consignment
        /// status of 4 and a shipment status of 7 leave STS_Id at 7 once both calls have run.
        /// </summary>
        public int STS_Id { get; set; }

        public int DEL_PLI_Id { get; set; }

        public int DEL_PST_Id { get; set; }

        public int DEL_PVT_Id { get; set; }

        public int DEL_PCO_Id { get; set; }

        public int DEL_TAX_Id { get; set; }

        /// <summary>
        /// SHI_TAX_Id and SHI_TRA_Id are written only by LoadShipmentDetails. They sit next to the
        /// consignment DEL_TAX_Id and DEL_TRA_Id that Load fills, and neither pair overwrites the
        /// other.
        /// </summary>
        public int SHI_TAX_Id { get; set; }

        public int SHI_TRA_Id { get; set; }
        
        public int DEL_CUS_Id { get; set; }

        public int DEL_APR_Id { get; set; }

        public int DEL_REG_Id { get; set; }

        public int DEL_CNT_Id { get; set; }

        /// <summary>
        /// Per-leg REG ids, which Load fills from REG_Id_&lt;leg&gt; columns together with that
        /// leg's resource ids. The legs are Pickup, Delivery, PointToPoint and LineHaul1 to
        /// LineHaul5, the same eight used further down by the Exists, Cost, ResourcePrice and
        /// per-leg resource groups.
        /// </summary>
        public int REG_Id_Pickup { get; set; }

        public int REG_Id_Delivery { get; set; }

        public int REG_Id_PointToPoint { get; set; }

        public int REG_Id_LineHaul1 { get; set; }

        public int REG_Id_LineHaul2 { get; set; }

        public int REG_Id_LineHaul3 { get; set; }

        public int REG_Id_LineHaul4 { get; set; }

        public int REG_Id_LineHaul5 { get; set; }

        public int DEL_USR_Id_Created { get; set; }

        public int DEL_TRA_Id { get; set; }

        public int DEL_TFR_Id { get; set; }

        /// <summary>
        /// DEL_CreateDate is a DateTime cast directly from the row. DEL_OrderDate, below it, is a
        /// NodaTime LocalDate built by Util.CheckForNullLocalDate, so the order date carries no
        /// time of day and no zone.
        /// </summary>
        public DateTime DEL_CreateDate { get; set; }

        public LocalDate DEL_OrderDate { get; set; }

        /// <summary>
        /// Load casts each flag from DEL_Trashed through DEL_NoTerminalEDI directly to bool, except
        /// DEL_IncludeInStatistics. Each of those columns therefore needs a value in every row;
        /// otherwise Load throws InvalidCastException partway through.
        /// </summary>
        public bool DEL_Trashed { get; set; }

        public bool DEL_CombinationOrder { get; set; }

        public bool DEL_ReadyForInvoicing { get; set; }

        public bool ReadyForDispatch { get; set; }

        public bool NotToBeInvoiced { get; set; }

        public bool NotToBeCredited { get; set; }

        public bool DEL_ExcludeFromTimeFailure { get; set; }

        public bool DEL_ResetOrderDateOnFirstScan { get; set; }

        public bool DEL_CreditConsignment { get; set; }

        /// <summary>
        /// The only nullable flag on the consignment. It is read from the IncludeInStatistics
        /// column, which has no DEL_ prefix, so null can be told apart from false.
        /// </summary>
        public bool? DEL_IncludeInStatistics { get; set; }

        /// <summary>
        /// Read from the HideUntilScanned column, without the DEL_ prefix the property carries.
        /// </summary>
        public bool DEL_HideUntilScanned { get; set; }

        public bool DEL_ConsolidateOnInscan { get; set; }

        public bool DEL_DoNotExpectPod { get; set; }

        public bool DEL_NoTerminalEDI { get; set; }

        /// <summary>
        /// Load casts every text field from here down to DEL_ExternalMessage directly to string. A
        /// DBNull in any of these columns throws, and an empty database string arrives as an empty
        /// string rather than null.
        /// </summary>
        public string DEL_ProjectNumber { get; set; }

        public string DEL_GoodsType { get; set; }

        public string DEL_Text { get; set; }

        public string DEL_ExtraText { get; set; }

        public string DEL_SenderInstruction { get; set; }

        public string DEL_ExternalMessage { get; set; }

        /// <summary>
        /// Nullable measures. ManualPrice and the entered DEL_ values are read through
        /// CheckForNullableDecimal or CheckForNullableInteger, and their types allow an unset
        /// measure to be null instead of zero.
        /// </summary>
        public decimal? ManualPrice { get; set; }

        public decimal? DEL_Volume { get; set; }

        public decimal? DEL_Area { get; set; }

        public decimal? DEL_LoadMeter { get; set; }

        public decimal? DEL_Weight { get; set; }

        public int? DEL_Packages { get; set; }

        public decimal? DEL_ExtraDimension1 { get; set; }

        public decimal? DEL_ExtraDimension2 { get; set; }

        public decimal? DEL_ExtraDimension3 { get; set; }

        public decimal? DEL_ExtraDimension4 { get; set; }

        public decimal? DEL_ExtraDimension5 { get; set; }

        /// <summary>
        /// Calculated counterparts of the entered measures, read from DEL_Calculated columns in the
        /// same order. The class keeps both sets side by side and never chooses between them.
        /// </summary>
        public decimal? DEL_CalculatedVolume { get; set; }

        public decimal? DEL_CalculatedArea { get; set; }

        public decimal? DEL_CalculatedLoadMeter { get; set; }

        public decimal? DEL_CalculatedWeight { get; set; }

        public int? DEL_CalculatedPackages { get; set; }

        public decimal? DEL_CalculatedExtraDimension1 { get; set; }

        public decimal? DEL_CalculatedExtraDimension2 { get; set; }

        public decimal? DEL_CalculatedExtraDimension3 { get; set; }

        public decimal? DEL_CalculatedExtraDimension4 { get; set; }

        public decimal? DEL_CalculatedExtraDimension5 { get; set; }

        /// <summary>
        /// PricingWeight and the two time fields come from unprefixed columns. DEL_DistanceKM,
        /// DEL_CalculatedDistanceKM and the driving-time pair also read unprefixed columns, for
        /// example DistanceKM, despite the DEL_ in their property names.
        /// </summary>
        public decimal? PricingWeight { get; set; }

        public decimal? TimeMinutes { get; set; }

        public decimal? CalculatedTimeMinutes { get; set; }

        public decimal? DEL_DistanceKM { get; set; }

        public decimal? DEL_CalculatedDistanceKM { get; set; }

        public decimal? DEL_DrivingTimeMinutes { get; set; }

        public decimal? DEL_CalculatedDrivingTimeMinutes { get; set; }

        /// <summary>
        /// Emission values as nullable decimals. The DEL_ forecast pair reads prefixed columns, and
        /// EmissionEstimate reads an unprefixed one. Shipment emissions are stored separately in
        /// the SHI_ fields.
        /// </summary>
        public decimal? DEL_CalculatedEmissionForecast { get; set; }

        public decimal? DEL_EmissionForecast { get; set; }

        public decimal? EmissionEstimate { get; set; }

        /// <summary>
        /// The freight bill and both references are direct string casts and must be present in the
        /// row. DEL_ExternalId and DEL_ExternalIdExport, below them, are passed to
        /// CheckForNullableString instead.
        /// </summary>
        public string DEL_FreightBill { get; set; }

        public string DEL_SenderReference { get; set; }

        public string DEL_ReceiverReference { get; set; }

        public string DEL_ExternalId { get; set; }
        /// <summary>
        /// Read from the ExternalIdExport column, without the DEL_ prefix the property carries.
        /// </summary>
        public string DEL_ExternalIdExport { get; set; }

        /// <summary>
        /// The rating is a nullable int, while the rating comment next to it is a direct string
        /// cast.
        /// </summary>
        public int? DEL_Rating { get; set; }

        public string DEL_RatingComment { get; set; }

        /// <summary>
        /// Consignment price figures, each read with CheckForNullDecimal into a non-nullable
        /// decimal. Price_AddService reads the PriceAddService column, which has no underscore.
        /// Each figure is stored as delivered and none is derived from another here; for example,
        /// Result is not computed from Price and PriceExpense in this class.
        /// </summary>
        public decimal Price { get; set; }

        public decimal Price_AddService { get; set; }

        public decimal CorrectionPrice { get; set; }

        public decimal PriceWithoutCorrections { get; set; }

        public decimal PriceExpense { get; set; }

        public decimal Result { get; set; }

        public decimal PriceWithoutFuelExtra { get; set; }

        public decimal DeliveryPrice { get; set; }

        public decimal DeliveryPriceWithoutFuelExtra { get; set; }

        public decimal PriceDirectExpense { get; set; }

        public decimal ResourceValue { get; set; }
        
        /// <summary>
        /// Customer-side copies of the price figures, read from *_Customer columns with the same
        /// helper. The add-service column is again PriceAddService_Customer, with no underscore
        /// after Price.
        /// </summary>
        public decimal Price_Customer { get; set; }

        public decimal Price_AddService_Customer { get; set; }

        public decimal CorrectionPrice_Customer { get; set; }

        public decimal PriceWithoutCorrections_Customer { get; set; }

        public decimal PriceExpense_Customer { get; set; }

        public decimal PriceWithoutFuelExtra_Customer { get; set; }

        public decimal DeliveryPrice_Customer { get; set; }

        public decimal DeliveryPriceWithoutFuelExtra_Customer { get; set; }

        public decimal PriceDirectExpense_Customer { get; set; }

        public decimal Discount_Customer { get; set; }

        public decimal FuelExtra_Customer { get; set; }

        public decimal? Tax_Customer { get; set; }
        
        /// <summary>
        /// The consignment GUID is held as a string, not a System.Guid, and is read through
        /// CheckForNullString.
        /// </summary>
        public string DEL_Guid { get; set; }

        /// <summary>
        /// Extra ids 1 to 5 are direct string casts from the DEL_ExtraId columns, so each needs a
        /// non-null value. Price-item extra ids are stored separately, further down.
        /// </summary>
        public string DEL_ExtraId1 { get; set; }

        public string DEL_ExtraId2 { get; set; }

        public string DEL_ExtraId3 { get; set; }

        public string DEL_ExtraId4 { get; set; }

        public string DEL_ExtraId5 { get; set; }

        /// <summary>
        /// External credit data. The done flag is a required bool, the two prices are nullable
        /// decimals, the number is a required string and the date is a nullable LocalDate.
        /// ImportedExternalCreditNumber sits beside them but is read through CheckForNullString
        /// rather than a cast.
        /// </summary>
        public bool DEL_ExternalCreditDone { get; set; }

        public decimal? DEL_ExternalCreditPrice { get; set; }

        public decimal? DEL_ExternalCreditCalculatedPrice { get; set; }
        
        public string DEL_ExternalCreditNumber { get; set; }

        public string ImportedExternalCreditNumber { get; set; }

        public LocalDate? DEL_ExternalCreditDate { get; set; }

        /// <summary>
        /// Free-text remarks, both cast directly. DEL_PromisedDeliveryTime, below them, is a
        /// nullable DateTime read through CheckForNullableDate.
        /// </summary>
        public string DEL_TimeFailureComment { get; set; }

        public string DEL_ServiceTimeRemark { get; set; }

        public DateTime? DEL_PromisedDeliveryTime { get; set; }

        /// <summary>
        /// Sender address of the consignment. ADR_COU_Id_From is a direct cast, so the country
        /// column is required, while the customer, zone and APA ids go through CheckForNullInteger.
        /// Each text line is a direct string cast, and the coordinates are nullable decimals.
        /// LoadShipmentDetails fills its own _Shipment copies and leaves these fields as Load set
        /// them.
        /// </summary>
        public int ADR_CUS_Id_From { get; set; }

        public int ADR_COU_Id_From { get; set; }

        public int ADR_GZO_Id_From { get; set; }

        public string ADR_AddrLine1_From { get; set; }

        public string ADR_AddrLine2_From { get; set; }

        public string ADR_AddrLine3_From { get; set; }

        public string ADR_Company_From { get; set; }

        public string ADR_Street_From { get; set; }

        public string ADR_StreetNo_From { get; set; }

        public string ADR_ZipCode_From { get; set; }

        public string ADR_City_From { get; set; }

        public string ADR_Phone_From { get; set; }

        public string ADR_Info_From { get; set; }

        public string ADR_EntreCode_From { get; set; }

        public decimal? ADR_Longitude_From { get; set; }

        public decimal? ADR_Latitude_From { get; set; }
        
        public int ADR_APA_Id_From { get; set; }
        
        /// <summary>
        /// Read through CheckForNullString from its own column, outside the ADR_ address columns.
        /// </summary>
        public string CustomerOrHubCode_From { get; set; }

        /// <summary>
        /// Receiver address, loaded by the same rules as the sender block: a required country id
        /// and required text lines, Util-read ids and nullable coordinates.
        /// </summary>
        public int ADR_CUS_Id_To { get; set; }

        public int ADR_COU_Id_To { get; set; }

        public int ADR_GZO_Id_To { get; set; }

        public string ADR_AddrLine1_To { get; set; }

        public string ADR_AddrLine2_To { get; set; }

        public string ADR_AddrLine3_To { get; set; }

        public string ADR_Company_To { get; set; }

        public string ADR_Street_To { get; set; }

        public string ADR_StreetNo_To { get; set; }

        public string ADR_ZipCode_To { get; set; }

        public string ADR_City_To { get; set; }

        public string ADR_EntreCode_To { get; set; }

        public string ADR_Phone_To { get; set; }

        public string ADR_Info_To { get; set; }

        public decimal? ADR_Longitude_To { get; set; }

        public decimal? ADR_Latitude_To { get; set; }
        
        public int ADR_APA_Id_To { get; set; }

        public string CustomerOrHubCode_To { get; set; }

        /// <summary>
        /// The hub ids start from the consignment's ADR_HUB_Id_Pickup and ADR_HUB_Id_Delivery
        /// columns in Load. LoadShipmentDetails replaces them with ADR_HUB_Id_From_Shipment and
        /// ADR_HUB_Id_To_Shipment, so once a shipment row is applied these same properties hold the
        /// shipment hubs.
        /// </summary>
        public int ADR_HUB_Id_Pickup { get; set; }

        public int ADR_HUB_Id_Delivery { get; set; }

        /// <summary>
        /// Every OSC_ field is read through a Util helper and none by direct cast, so these columns
        /// never make Load throw on a cast. The dates are NodaTime LocalDate values with no time
        /// part.
        /// </summary>
        public int OSC_Id { get; set; }

        public LocalDate? OSC_ValidFromDate { get; set; }

        public LocalDate? OSC_ValidUntilDate { get; set; }

        public string OSC_Options { get; set; }

        public int OSC_Type { get; set; }

        public int OSC_Interval { get; set; }

        public bool OSC_Weekdays { get; set; }

        public bool OSC_Holidays { get; set; }

        public bool OSC_DaysBeforeHolidays { get; set; }

        public bool OSC_AutoGenerate { get; set; }

        /// <summary>
        /// Pickup and delivery windows. Load fills them from the consignment row, and
        /// LoadShipmentDetails reads the same four column names from the shipment row and
        /// overwrites them, so after both calls they describe the shipment.
        /// </summary>
        public DateTime? EarliestPickupDateTime { get; set; }

        public DateTime? LatestPickupDateTime { get; set; }

        public DateTime? EarliestDeliveryDateTime { get; set; }

        public DateTime? LatestDeliveryDateTime { get; set; }

        /// <summary>
        /// Consignment copies of the delivery window. Load reads them from the same
        /// EarliestDeliveryDateTime and LatestDeliveryDateTime columns as the two properties above,
        /// and LoadShipmentDetails never writes them. Example: a consignment window ending 16:00
        /// and a shipment row ending 14:00 leave LatestDeliveryDateTime at 14:00 and
        /// DEL_LatestDeliveryDateTime at 16:00.
        /// </summary>
        public DateTime? DEL_EarliestDeliveryDateTime { get; set; }

        public DateTime? DEL_LatestDeliveryDateTime { get; set; }

        /// <summary>
        /// TTY ids for each date bound and each time bound of the windows. Both Load and
        /// LoadShipmentDetails read them with CheckForNullInteger, so they follow the same
        /// overwrite as the window values.
        /// </summary>
        public int TTY_Id_EarliestPickupDate { get; set; }

        public int TTY_Id_LatestPickupDate { get; set; }

        public int TTY_Id_EarliestDeliveryDate { get; set; }

        public int TTY_Id_LatestDeliveryDate { get; set; }

        public int TTY_Id_EarliestPickupTime { get; set; }

        public int TTY_Id_LatestPickupTime { get; set; }

        public int TTY_Id_EarliestDeliveryTime { get; set; }

        public int TTY_Id_LatestDeliveryTime { get; set; }

        /// <summary>
        /// Logged times. LoadShipmentDetails overwrites LogPickupTime and LogDeliveryTime.
        /// LogOrderPickupTime and LogOrderDeliveryTime are set only in Load, as copies taken
        /// straight after the read, so they keep the consignment times.
        /// </summary>
        public DateTime? LogPickupTime { get; set; }

        public DateTime? LogDeliveryTime { get; set; }

        public DateTime? LogOrderPickupTime { get; set; }

        public DateTime? LogOrderDeliveryTime { get; set; }

        /// <summary>
        /// LoadShipmentDetails also overwrites both the estimated and the automatically estimated
        /// times. Neither has a consignment copy, so the consignment values are lost once a
        /// shipment row is applied.
        /// </summary>
        public DateTime? EstimatedPickupTime { get; set; }

        public DateTime? EstimatedDeliveryTime { get; set; }

        public DateTime? AutomaticEstimatedPickupTime { get; set; }

        public DateTime? AutomaticEstimatedDeliveryTime { get; set; }

        /// <summary>
        /// A required bool (direct cast) that LoadShipmentDetails leaves untouched.
        /// </summary>
        public bool DEL_DateSelectionDone { get; set; }

        /// <summary>
        /// CRE and CPR each come as an id plus a name, and all four are read through Util helpers.
        /// </summary>
        public int DEL_CRE_Id { get; set; }

        public string CRE_Name { get; set; }

        public int DEL_CPR_Id { get; set; }

        public string CPR_Name { get; set; }

        /// <summary>
        /// The customer code, number, name and org number are direct string casts and must be
        /// present. CUS_CSG_Id is read through CheckForNullInteger.
        /// </summary>
        public string CUS_CustomerCode { get; set; }

        public string CUS_CustomerNumber { get; set; }

        public string CUS_Name { get; set; }

        public string CUS_OrgNo { get; set; }

        public int CUS_CSG_Id { get; set; }

        /// <summary>
        /// Containers, DeliveryOptions and ProductSummary each arrive as a single string from the
        /// row; this class does not split them.
        /// </summary>
        public string Containers { get; set; }

        public string DeliveryOptions { get; set; }

        public string ProductSummary { get; set; }

        /// <summary>
        /// The first-scan block. The five blocks after it (latest scan, arrival and departure at
        /// the first terminal, arrival and departure at the last terminal) have the same nine
        /// fields: time, PSY, HUB, OFF resource, SCO, EMP, VHC, POD flag and comment. Each field is
        /// read in Load through a Util helper, from a column carrying the block suffix, and only
        /// Load writes them.
        /// </summary>
        public DateTime? ScanTime_FirstScan { get; set; }

        public int PSY_Id_FirstScan { get; set; }

        public int HUB_Id_FirstScan { get; set; }

        public int OFF_Id_Resource_FirstScan { get; set; }

        public int SCO_Id_FirstScan { get; set; }

        public int EMP_Id_FirstScan { get; set; }

        public int VHC_Id_FirstScan { get; set; }

        public bool HasPod_FirstScan { get; set; }

        public string ScanComment_FirstScan { get; set; }

        public DateTime? ScanTime_LatestScan { get; set; }

        public int PSY_Id_LatestScan { get; set; }

        public int HUB_Id_LatestScan { get; set; }

        public int OFF_Id_Resource_LatestScan { get; set; }

        public int SCO_Id_LatestScan { get; set; }

        public int EMP_Id_LatestScan { get; set; }

        public int VHC_Id_LatestScan { get; set; }

        public bool HasPod_LatestScan { get; set; }

        public string ScanComment_LatestScan { get; set; }

        /// <summary>
        /// Arrival and departure at the first and at the last terminal are stored as separate
        /// blocks, so a stay can be read from a pair of times. Example: arrival at 10:15 and
        /// departure at 11:45 at the first terminal span 90 minutes; this class does not compute
        /// that span itself.
        /// </summary>
        public DateTime? ScanTime_ArrivalScan_FirstTerminal { get; set; }

        public int PSY_Id_ArrivalScan_FirstTerminal { get; set; }

        public int HUB_Id_ArrivalScan_FirstTerminal { get; set; }

        public int OFF_Id_Resource_ArrivalScan_FirstTerminal { get; set; }

        public int SCO_Id_ArrivalScan_FirstTerminal { get; set; }

        public int EMP_Id_ArrivalScan_FirstTerminal { get; set; }

        public int VHC_Id_ArrivalScan_FirstTerminal { get; set; }

        public bool HasPod_ArrivalScan_FirstTerminal { get; set; }

        public string ScanComment_ArrivalScan_FirstTerminal { get; set; }

        public DateTime? ScanTime_DepartureScan_FirstTerminal { get; set; }

        public int PSY_Id_DepartureScan_FirstTerminal { get; set; }

        public int HUB_Id_DepartureScan_FirstTerminal { get; set; }

        public int OFF_Id_Resource_DepartureScan_FirstTerminal { get; set; }

        public int SCO_Id_DepartureScan_FirstTerminal { get; set; }

        public int EMP_Id_DepartureScan_FirstTerminal { get; set; }

        public int VHC_Id_DepartureScan_FirstTerminal { get; set; }

        public bool HasPod_DepartureScan_FirstTerminal { get; set; }

        public string ScanComment_DepartureScan_FirstTerminal { get; set; }

        public DateTime? ScanTime_ArrivalScan_LastTerminal { get; set; }

        public int PSY_Id_ArrivalScan_LastTerminal { get; set; }

        public int HUB_Id_ArrivalScan_LastTerminal { get; set; }

        public int OFF_Id_Resource_ArrivalScan_LastTerminal { get; set; }

        public int SCO_Id_ArrivalScan_LastTerminal { get; set; }

        public int EMP_Id_ArrivalScan_LastTerminal { get; set; }

        public int VHC_Id_ArrivalScan_LastTerminal { get; set; }

        public bool HasPod_ArrivalScan_LastTerminal { get; set; }

        public string ScanComment_ArrivalScan_LastTerminal { get; set; }

        public DateTime? ScanTime_DepartureScan_LastTerminal { get; set; }

        public int PSY_Id_DepartureScan_LastTerminal { get; set; }

        public int HUB_Id_DepartureScan_LastTerminal { get; set; }

        public int OFF_Id_Resource_DepartureScan_LastTerminal { get; set; }

        public int SCO_Id_DepartureScan_LastTerminal { get; set; }

        public int EMP_Id_DepartureScan_LastTerminal { get; set; }

        public int VHC_Id_DepartureScan_LastTerminal { get; set; }

        public bool HasPod_DepartureScan_LastTerminal { get; set; }

        public string ScanComment_DepartureScan_LastTerminal { get; set; }

        /// <summary>
        /// Income and cost come in consignment and _Shipment variants. Load fills all of them, and
        /// LoadShipmentDetails rereads the six _Shipment values from the same SHI_ column names in
        /// its own row. The consignment values come from RCU_Income, RCU_IndirectIncome,
        /// RCU_IndirectCost and DirectCost.
        /// </summary>
        public decimal DirectIncome { get; set; }

        public decimal DirectIncome_Shipment { get; set; }

        public decimal InternalIndirectIncome_Shipment { get; set; }

        public decimal DirectCost { get; set; }

        public decimal DirectCost_Shipment { get; set; }

        public decimal InternalIndirectCost_Shipment { get; set; }

        public decimal IndirectIncome { get; set; }

        public decimal IndirectIncome_Shipment { get; set; }

        public decimal IndirectCost { get; set; }

        public decimal IndirectCost_Shipment { get; set; }

        /// <summary>
        /// Proof-of-delivery data: text fields read through CheckForNullString, the time as a
        /// nullable DateTime, and two POT ids, a main one and a sub one.
        /// </summary>
        public string POD_Descr { get; set; }

        public string POD_Comment { get; set; }

        public string POD_Name { get; set; }

        public DateTime? POD_DateTime { get; set; }

        public int POD_POT_Id { get; set; }

        public int POD_POT_Id_Sub { get; set; }

        /// <summary>
        /// Package data as single strings plus two nullable counts. NumberOfMissingPackages reads
        /// the MissingPackages column.
        /// </summary>
        public string PackageIds { get; set; }

        public string PackageTypes { get; set; }

        public string PackageGoodsTypes { get; set; }
        
        public string PackageTexts { get; set; }

        public int? NumberOfMissingPackages { get; set; }

        public int? ScannedPackages { get; set; }

        /// <summary>
        /// The actual and expected price-item costs are non-nullable decimals. PriceItems and
        /// PriceItemNames are strings read through CheckForNullString.
        /// </summary>
        public decimal ActualCostPriceItems { get; set; }

        public decimal ExpectedCostPriceItems { get; set; }

        public string PriceItems { get; set; }

        public string PriceItemNames { get; set; }

        /// <summary>
        /// The invoice strings are set to empty by the constructor, so they are non-null on a new
        /// instance before any Load call. Load then replaces them with whatever CheckForNullString
        /// returns for the row.
        /// </summary>
        public string InvoiceNumbers { get; set; }

        public string InvoiceOCRNumbers { get; set; }

        public string InvoiceDates { get; set; }

        /// <summary>
        /// InvoiceCreateDate keeps a time of day as a DateTime, while InvoiceDate is a date-only
        /// LocalDate.
        /// </summary>
        public DateTime? InvoiceCreateDate { get; set; }

        public LocalDate? InvoiceDate { get; set; }

        /// <summary>
        /// Read through CheckForNullableString. SupplierBillNumbers, below it, uses
        /// CheckForNullString, and LoadShipmentDetails reads it again from the shipment row.
        /// </summary>
        public string PriceCalculations { get; set; }

        public string SupplierBillNumbers { get; set; }

        /// <summary>
        /// Non-customer counterparts of Discount_Customer and FuelExtra_Customer, read with
        /// CheckForNullDecimal from the Discount and FuelExtra columns.
        /// </summary>
        public decimal Discount { get; set; }

        public decimal FuelExtra { get; set; }

        public decimal? Tax { get; set; }

        /// <summary>
        /// Two integer counts from the row. Comparing them, for example 3 checked out of 3, is left
        /// to callers.
        /// </summary>
        public int ShipmentCount { get; set; }

        public int ShipmentsChecked { get; set; }

        /// <summary>
        /// Per-leg existence flags, read from Exists_&lt;leg&gt; columns whose underscore the
        /// property names drop. The Cost and ResourcePrice groups below cover the same eight legs.
        /// </summary>
        public bool ExistsPointToPoint { get; set; }

        public bool ExistsPickup { get; set; }

        public bool ExistsDelivery { get; set; }

        public bool ExistsLineHaul1 { get; set; }

        public bool ExistsLineHaul2 { get; set; }

        public bool ExistsLineHaul3 { get; set; }

        public bool ExistsLineHaul4 { get; set; }

        public bool ExistsLineHaul5 { get; set; }

        /// <summary>
        /// Per-leg costs from Cost_&lt;leg&gt; columns, typed nullable so a leg without a value can
        /// be null.
        /// </summary>
        public decimal? CostPointToPoint { get; set; }

        public decimal? CostPickup { get; set; }

        public decimal? CostDelivery { get; set; }

        public decimal? CostLineHaul1 { get; set; }

        public decimal? CostLineHaul2 { get; set; }

        public decimal? CostLineHaul3 { get; set; }

        public decimal? CostLineHaul4 { get; set; }

        public decimal? CostLineHaul5 { get; set; }

        /// <summary>
        /// Filled from ManualPrice_&lt;leg&gt; columns; no column named ResourcePrice is read.
        /// </summary>
        public decimal? ResourcePricePickup { get; set; }

        public decimal? ResourcePriceDelivery { get; set; }

        public decimal? ResourcePricePointToPoint { get; set; }

        public decimal? ResourcePriceLineHaul1 { get; set; }

        public decimal? ResourcePriceLineHaul2 { get; set; }

        public decimal? ResourcePriceLineHaul3 { get; set; }

        public decimal? ResourcePriceLineHaul4 { get; set; }

        public decimal? ResourcePriceLineHaul5 { get; set; }

        /// <summary>
        /// Resource ids that belong to no leg. Load fills them from the OFF_Id_Resource, EMP_Id,
        /// VHC_Id, VHC_Id_Trailer, SCO_Id and WSE_Id columns. LoadShipmentDetails replaces all of
        /// them except WSE_Id with the shipment's SHI_ values, so WSE_Id is the one that keeps the
        /// consignment value.
        /// </summary>
        public int OFF_Id_Resource { get; set; }

        public int EMP_Id { get; set; }

        public int VHC_Id { get; set; }

        public int VHC_Id_Trailer { get; set; }

        public int WSE_Id { get; set; }

        public int SCO_Id { get; set; }

        /// <summary>
        /// Per-leg resources: six ids per leg (resource, employee, vehicle, trailer, WSE, SCO) for
        /// each of the eight legs, each read from a column with the leg suffix. Only Load writes
        /// these; the shipment load replaces only the leg-independent ids above.
        /// </summary>
        public int OFF_Id_Resource_PointToPoint { get; set; }

        public int EMP_Id_PointToPoint { get; set; }

        public int VHC_Id_PointToPoint { get; set; }

        public int VHC_Id_Trailer_PointToPoint { get; set; }

        public int WSE_Id_PointToPoint { get; set; }

        public int SCO_Id_PointToPoint { get; set; }

        public int OFF_Id_Resource_Pickup { get; set; }

        public int EMP_Id_Pickup { get; set; }

        public int VHC_Id_Pickup { get; set; }

        public int VHC_Id_Trailer_Pickup { get; set; }

        public int WSE_Id_Pickup { get; set; }

        public int SCO_Id_Pickup { get; set; }

        public int OFF_Id_Resource_Delivery { get; set; }

        public int EMP_Id_Delivery { get; set; }

        public int VHC_Id_Delivery { get; set; }

        public int VHC_Id_Trailer_Delivery { get; set; }

        public int WSE_Id_Delivery { get; set; }

        public int SCO_Id_Delivery { get; set; }

        public int OFF_Id_Resource_LineHaul1 { get; set; }

        public int EMP_Id_LineHaul1 { get; set; }

        public int VHC_Id_LineHaul1 { get; set; }

        public int VHC_Id_Trailer_LineHaul1 { get; set; }

        public int WSE_Id_LineHaul1 { get; set; }

        public int SCO_Id_LineHaul1 { get; set; }

        public int OFF_Id_Resource_LineHaul2 { get; set; }

        public int EMP_Id_LineHaul2 { get; set; }

        public int VHC_Id_LineHaul2 { get; set; }

        public int VHC_Id_Trailer_LineHaul2 { get; set; }

        public int WSE_Id_LineHaul2 { get; set; }

        public int SCO_Id_LineHaul2 { get; set; }

        public int OFF_Id_Resource_LineHaul3 { get; set; }

        public int EMP_Id_LineHaul3 { get; set; }

        public int VHC_Id_LineHaul3 { get; set; }

        public int VHC_Id_Trailer_LineHaul3 { get; set; }

        public int WSE_Id_LineHaul3 { get; set; }

        public int SCO_Id_LineHaul3 { get; set; }

        public int OFF_Id_Resource_LineHaul4 { get; set; }

        public int EMP_Id_LineHaul4 { get; set; }

        public int VHC_Id_LineHaul4 { get; set; }

        public int VHC_Id_Trailer_LineHaul4 { get; set; }

        public int WSE_Id_LineHaul4 { get; set; }

        public int SCO_Id_LineHaul4 { get; set; }

        public int OFF_Id_Resource_LineHaul5 { get; set; }

        public int EMP_Id_LineHaul5 { get; set; }

        public int VHC_Id_LineHaul5 { get; set; }

        public int VHC_Id_Trailer_LineHaul5 { get; set; }

        public int WSE_Id_LineHaul5 { get; set; }

        public int SCO_Id_LineHaul5 { get; set; }
        
        /// <summary>
        /// The shipment fields below are set by LoadShipmentDetails. SHI_Id is a nullable int that
        /// no other method writes, so it stays null on an instance that never received a shipment
        /// row.
        /// </summary>
        public int? SHI_Id { get; set; }

        public decimal? SHI_CalculatedDistanceKM { get; set; }

        public decimal? SHI_DistanceKM { get; set; }

        public decimal? SHI_EmissionEstimate { get; set; }

        public decimal? SHI_CalculatedEmissionEstimate { get; set; }

        /// <summary>
        /// The shipment's two consignment links, both read through CheckForNullInteger.
        /// </summary>
        public int SHI_DEL_Id_Consignment { get; set; }

        public int SHI_DEL_Id_StatisticsConsignment { get; set; }

        public bool SHI_DoNotAutoConsign { get; set; }

        public int SHI_STS_Id { get; set; }

        public int SHI_STY_Id { get; set; }

        public int SHI_REG_Id { get; set; }

        public LocalDate? SHI_ShipmentDate { get; set; }

        /// <summary>
        /// The only SHI_ field that Load also fills. LoadShipmentDetails reads it again from its
        /// own row, so the shipment value wins when both calls run.
        /// </summary>
        public string SHI_SubcontractorResource { get; set; }

        public bool SHI_ShipmentChecked { get; set; }

        public decimal? SHI_ManualPrice { get; set; }

        public bool SHI_NotToBeCredited { get; set; }

        /// <summary>
        /// SHI_ValidOrder is the only shipment flag cast directly to bool, so the shipment row must
        /// carry a value for it.
        /// </summary>
        public bool SHI_ValidOrder { get; set; }

        /// <summary>
        /// Shipment status logs, kept apart from FirstStatusLog and LastStatusLog, which Load reads
        /// from the DeliveryFirstStatusLog and DeliveryLastStatusLog columns.
        /// </summary>
        public string ShipmentFirstStatusLog { get; set; }

        public string ShipmentLastStatusLog { get; set; }

        /// <summary>
        /// Route name. Load reads ROU_Name, and LoadShipmentDetails overwrites it with
        /// ROU_Name_Shipment without keeping a consignment copy.
        /// </summary>
        public string ROU_Name { get; set; }

        /// <summary>
        /// REC_Id is a string read through CheckForNullableString, and LCA_ReferenceId is a string
        /// read through CheckForNullString.
        /// </summary>
        public string REC_Id { get; set; }

        public string LCA_ReferenceId { get; set; }

        /// <summary>
        /// Shipment sender address, written only by LoadShipmentDetails. Its text lines use
        /// ToString on the column value, which turns a DBNull into an empty string. The city is the
        /// exception: it is a direct cast, so it needs a non-null value.
        /// </summary>
        public int ADR_CUS_Id_From_Shipment { get; set; }

        public int ADR_COU_Id_From_Shipment { get; set; }

        public int ADR_GZO_Id_From_Shipment { get; set; }

        public string ADR_AddrLine1_From_Shipment { get; set; }

        public string ADR_AddrLine2_From_Shipment { get; set; }

        public string ADR_AddrLine3_From_Shipment { get; set; }

        public string ADR_Company_From_Shipment { get; set; }

        public string ADR_Street_From_Shipment { get; set; }

        public string ADR_StreetNo_From_Shipment { get; set; }

        public string ADR_ZipCode_From_Shipment { get; set; }

        public string ADR_City_From_Shipment { get; set; }

        public string ADR_Phone_From_Shipment { get; set; }

        public string ADR_Info_From_Shipment { get; set; }

        public string ADR_EntreCode_From_Shipment { get; set; }

        public decimal? ADR_Longitude_From_Shipment { get; set; }

        public decimal? ADR_Latitude_From_Shipment { get; set; }

        public int ADR_APA_Id_From_Shipment { get; set; }

        public string CustomerOrHubCode_From_Shipment { get; set; }

        /// <summary>
        /// Shipment receiver address, loaded with the same mix: ToString for the text lines, a
        /// direct cast for the city, and Util helpers for the ids and coordinates.
        /// </summary>
        public int ADR_CUS_Id_To_Shipment { get; set; }

        public int ADR_COU_Id_To_Shipment { get; set; }

        public int ADR_GZO_Id_To_Shipment { get; set; }

        public string ADR_AddrLine1_To_Shipment { get; set; }

        public string ADR_AddrLine2_To_Shipment { get; set; }

        public string ADR_AddrLine3_To_Shipment { get; set; }

        public string ADR_Company_To_Shipment { get; set; }

        public string ADR_Street_To_Shipment { get; set; }

        public string ADR_StreetNo_To_Shipment { get; set; }

        public string ADR_ZipCode_To_Shipment { get; set; }
        public string ADR_City_To_Shipment { get; set; }

        public string ADR_EntreCode_To_Shipment { get; set; }

        public string ADR_Phone_To_Shipment { get; set; }

        public string ADR_Info_To_Shipment { get; set; }

        public decimal? ADR_Longitude_To_Shipment { get; set; }

        public decimal? ADR_Latitude_To_Shipment { get; set; }

        public int ADR_APA_Id_To_Shipment { get; set; }

        public string CustomerOrHubCode_To_Shipment { get; set; }

        /// <summary>
        /// Price-item fields, written by LoadPriceItemDetails. PIT_Id is nullable;
        /// ClearCopiedPriceItemDetails sets it to 0, not to null.
        /// </summary>
        public int? PIT_Id { get; set; }

        public int PIT_PCC_Id { get; set; }

        public string PIT_Code { get; set; }

        public string PIT_Descr { get; set; }

        public decimal? PIT_ContractorActualCost { get; set; }

        public decimal? PIT_ContractorExpectedCost { get; set; }

        public decimal? PIT_ContractorCost { get; set; }

        public string PIT_ContractorInvoiceNo { get; set; }

        public LocalDate? PIT_ContractorInvoiceDate { get; set; }

        public bool PIT_ContractorInvoiceDone { get; set; }

        public int PIT_CUR_Id { get; set; }

        /// <summary>
        /// Resource ids attached to the price item, each read through CheckForNullInteger. They are
        /// separate from the consignment, shipment and per-leg resource ids.
        /// </summary>
        public int OFF_Id_PIT_Resource { get; set; }

        public int VHC_Id_PIT_Resource { get; set; }

        public int EMP_Id_PIT_Resource { get; set; }

        public int SCO_Id_PIT_Resource { get; set; }

        /// <summary>
        /// Damage summary: a count plus comments, types, events and reasons as strings, all filled
        /// by Load.
        /// </summary>
        public int DamageCount { get; set; }

        public string DamageComments { get; set; }

        public string DamageTypes { get; set; }

        public string DamageEvents { get; set; }

        public string DamageReasons { get; set; }

        /// <summary>
        /// Original measures, held as nullable values beside the entered and calculated DEL_
        /// measures. OriginalLength and OriginalWidth have no entered or calculated counterpart in
        /// this class.
        /// </summary>
        public decimal? OriginalVolume { get; set; }

        public decimal? OriginalArea { get; set; }

        public decimal? OriginalLoadMeter { get; set; }

        public decimal? OriginalLength { get; set; }

        public decimal? OriginalWidth { get; set; }

        public decimal? OriginalWeight { get; set; }

        public int? OriginalPackages { get; set; }

        public decimal? OriginalPricingWeight { get; set; }

        public decimal? OriginalExtraDimension1 { get; set; }

        public decimal? OriginalExtraDimension2 { get; set; }

        public decimal? OriginalExtraDimension3 { get; set; }

        public decimal? OriginalExtraDimension4 { get; set; }

        public decimal? OriginalExtraDimension5 { get; set; }

        /// <summary>
        /// Consignment status logs, read from the DeliveryFirstStatusLog and DeliveryLastStatusLog
        /// columns.
        /// </summary>
        public string FirstStatusLog { get; set; }

        public string LastStatusLog { get; set; }

        /// <summary>
        /// Loose items, notification requests and assignment lists each arrive as a single string.
        /// The scanned assignment lists are kept apart from the full lists.
        /// </summary>
        public string LooseItems { get; set; }

        public string NotificationRequests { get; set; }

        public string AssignmentLists { get; set; }

        public string ScannedAssignmentLists { get; set; }

        /// <summary>
        /// Dangerous-goods UN numbers and radionuclide symbols, each as a single string read
        /// through CheckForNullString.
        /// </summary>
        public string DangerousGoodsUnNumbers { get; set; }

        public string DangerousGoodsRadionuclideSymbols { get; set; }

        /// <summary>
        /// Price-item extra ids. Load fills them from the PriceItemExtraId columns through
        /// CheckForNullString. LoadPriceItemDetails replaces all eight with direct casts of the
        /// PIT_ExtraId columns of the price-item row.
        /// </summary>
        public string PriceItemExtraId1 { get; set; }

        public string PriceItemExtraId2 { get; set; }

        public string PriceItemExtraId3 { get; set; }

        public string PriceItemExtraId4 { get; set; }

        public string PriceItemExtraId5 { get; set; }

        public string PriceItemExtraId6 { get; set; }

        public string PriceItemExtraId7 { get; set; }

        public string PriceItemExtraId8 { get; set; }

        public string ResponsibleSalesPerson { get; set; }

        /// <summary>
        /// Created empty by the constructor. No Load method touches it, so it holds only what a
        /// caller adds.
        /// </summary>
        public System.Collections.Generic.List<int> AttachmentFileTypeIds { get; set; }

        /// <summary>
        /// Apart from the invoice strings and the attachment list set here, every reference-type
        /// property starts null until a Load method assigns it.
        /// </summary>
        public OrderCheckSearchResult()
        {
            InvoiceNumbers = string.Empty;
            InvoiceOCRNumbers = string.Empty;
            InvoiceDates = string.Empty;
            AttachmentFileTypeIds = new System.Collections.Generic.List<int>();
        }

        /// <summary>
        /// Copies one consignment row into the properties by column name. The DataRow string
        /// indexer throws ArgumentException for an absent column, so the row's table must contain
        /// every column named here. Each call overwrites everything it writes, so calling it again
        /// with another row replaces those fields, while fields that only the other Load methods
        /// write are left as they were.
        /// </summary>
        public void Load(DataRow dr)
        {
            // OFF_Id is assigned first. If any later direct cast throws, the instance is left
            // partly filled, because nothing is rolled back.
            OFF_Id = (int)dr["OFF_Id"];
            DEL_Id = (int)dr["DEL_Id"];
            DEL_DEL_Id_Combination = Util.CheckForNullInteger(dr["DEL_DEL_Id_Combination"]);
            DEL_DEL_Id_SpawnParent = Util.CheckForNullInteger(dr["DEL_DEL_Id_SpawnParent"]);
            DEL_DEL_Id_CopyReferer = Util.CheckForNullInteger(dr["DEL_DEL_Id_CopyReferer"]);
            ConsignmentOrderIds = Util.CheckForNullString(dr["ConsignmentOrderIds"]);
            DEL_DIS_Id = (int)dr["DEL_DIS_Id"];
            // The property is named STS_Id but reads the DEL_STS_Id column. LoadShipmentDetails
            // later replaces it with the shipment status.
            STS_Id = (int)dr["DEL_STS_Id"];
            DEL_PLI_Id = (int)dr["DEL_PLI_Id"];
            DEL_PST_Id = (int)dr["DEL_PST_Id"];
            DEL_PVT_Id = (int)dr["DEL_PVT_Id"];
            // DEL_PCO_Id, DEL_TAX_Id, DEL_APR_Id, DEL_REG_Id, DEL_TRA_Id, DEL_TFR_Id and
            // DEL_CNT_Id go through Util. DEL_DIS_Id, DEL_PLI_Id, DEL_PST_Id, DEL_PVT_Id,
            // DEL_CUS_Id and DEL_USR_Id_Created are direct casts and must be non-null.
            DEL_PCO_Id = Util.CheckForNullInteger(dr["DEL_PCO_Id"]);
            DEL_TAX_Id = Util.CheckForNullInteger(dr["DEL_TAX_Id"]);
            DEL_CUS_Id = (int)dr["DEL_CUS_Id"];
            DEL_APR_Id = Util.CheckForNullInteger(dr["DEL_APR_Id"]);
            DEL_REG_Id = Util.CheckForNullInteger(dr["DEL_REG_Id"]);
            DEL_USR_Id_Created = (int)dr["DEL_USR_Id_Created"];
            DEL_TRA_Id = Util.CheckForNullInteger(dr["DEL_TRA_Id"]);
            DEL_TFR_Id = Util.CheckForNullInteger(dr["DEL_TFR_Id"]);
            DEL_CNT_Id = Util.CheckForNullInteger(dr["DEL_CNT_Id"]);
            // Direct DateTime cast, so DEL_CreateDate must not be DBNull. The order date on the
            // next line is converted to a LocalDate by Util.
            DEL_CreateDate = (DateTime)dr["DEL_CreateDate"];
            DEL_OrderDate = Util.CheckForNullLocalDate(dr["DEL_OrderDate"]);

            DEL_Trashed = (bool)dr["DEL_Trashed"];
            DEL_CombinationOrder = (bool)dr["DEL_CombinationOrder"];
            DEL_ReadyForInvoicing = (bool)dr["DEL_ReadyForInvoicing"];
            ReadyForDispatch = (bool)dr["ReadyForDispatch"];
            NotToBeInvoiced = (bool)dr["NotToBeInvoiced"];
            NotToBeCredited = (bool)dr["NotToBeCredited"];
            DEL_ExcludeFromTimeFailure = (bool)dr["DEL_ExcludeFromTimeFailure"];
            DEL_ResetOrderDateOnFirstScan = (bool)dr["DEL_ResetOrderDateOnFirstScan"];
            DEL_CreditConsignment = (bool)dr["DEL_CreditConsignment"];
            // The column name has no DEL_ prefix, and this is the only flag here read into a
            // nullable bool. The flags around it are direct casts.
            DEL_IncludeInStatistics = Util.CheckForNullableBool(dr["IncludeInStatistics"]);
            DEL_HideUntilScanned = (bool)dr["HideUntilScanned"];
            DEL_ConsolidateOnInscan = (bool)dr["DEL_ConsolidateOnInScan"];
            DEL_DoNotExpectPod = (bool)dr["DEL_DoNotExpectPod"];
            DEL_NoTerminalEDI = (bool)dr["DEL_NoTerminalEDI"];
            // Each consignment text field is cast directly, so a DBNull in any of these six
            // columns stops Load here.
            DEL_ProjectNumber = (string)dr["DEL_ProjectNumber"];
            DEL_GoodsType = (string)dr["DEL_GoodsType"];
            DEL_Text = (string)dr["DEL_Text"];
            DEL_ExtraText = (string)dr["DEL_ExtraText"];
            DEL_SenderInstruction = (string)dr["DEL_SenderInstruction"];
            DEL_ExternalMessage = (string)dr["DEL_ExternalMessage"];
            // Entered measures are read as nullable values, and the calculated set that follows
            // uses the same helpers in the same order.
            ManualPrice = Util.CheckForNullableDecimal(dr["ManualPrice"]);
            DEL_Volume = Util.CheckForNullableDecimal(dr["DEL_Volume"]);
            DEL_Area = Util.CheckForNullableDecimal(dr["DEL_Area"]);
            DEL_LoadMeter = Util.CheckForNullableDecimal(dr["DEL_LoadMeter"]);
            DEL_Weight = Util.CheckForNullableDecimal(dr["DEL_Weight"]);
            DEL_Packages = Util.CheckForNullableInteger(dr["DEL_Packages"]);
            DEL_ExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension1"]);
            DEL_ExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension2"]);
            DEL_ExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension3"]);
            DEL_ExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension4"]);
            DEL_ExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension5"]);
            DEL_CalculatedVolume = Util.CheckForNullableDecimal(dr["DEL_CalculatedVolume"]);
            DEL_CalculatedArea = Util.CheckForNullableDecimal(dr["DEL_CalculatedArea"]);
            DEL_CalculatedLoadMeter = Util.CheckForNullableDecimal(dr["DEL_CalculatedLoadMeter"]);
            DEL_CalculatedWeight = Util.CheckForNullableDecimal(dr["DEL_CalculatedWeight"]);
            DEL_CalculatedPackages = Util.CheckForNullableInteger(dr["DEL_CalculatedPackages"]);
            DEL_CalculatedExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension1"]);
            DEL_CalculatedExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension2"]);
            DEL_CalculatedExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension3"]);
            DEL_CalculatedExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension4"]);
            DEL_CalculatedExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension5"]);
            // PricingWeight, the time pair, distance, driving time and EmissionEstimate all read
            // columns without a DEL_ prefix.
            PricingWeight = Util.CheckForNullableDecimal(dr["PricingWeight"]);
            TimeMinutes = Util.CheckForNullableDecimal(dr["TimeMinutes"]);
            CalculatedTimeMinutes = Util.CheckForNullableDecimal(dr["CalculatedTimeMinutes"]);
            DEL_DistanceKM = Util.CheckForNullableDecimal(dr["DistanceKM"]);
            DEL_CalculatedDistanceKM = Util.CheckForNullableDecimal(dr["CalculatedDistanceKM"]);
            DEL_DrivingTimeMinutes = Util.CheckForNullableDecimal(dr["DrivingTimeMinutes"]);
            DEL_CalculatedDrivingTimeMinutes = Util.CheckForNullableDecimal(dr["CalculatedDrivingTimeMinutes"]);
            DEL_CalculatedEmissionForecast = Util.CheckForNullableDecimal(dr["DEL_CalculatedEmissionForecast"]);
            DEL_EmissionForecast = Util.CheckForNullableDecimal(dr["DEL_EmissionForecast"]);
            EmissionEstimate = Util.CheckForNullableDecimal(dr["EmissionEstimate"]);
            DEL_FreightBill = (string)dr["DEL_FreightBill"];
            DEL_SenderReference = (string)dr["DEL_SenderReference"];
            DEL_ReceiverReference = (string)dr["DEL_ReceiverReference"];
            // The external ids use the nullable-string helper, while the references just above are
            // direct casts. The export id reads the unprefixed ExternalIdExport column.
            DEL_ExternalId = Util.CheckForNullableString(dr["DEL_ExternalId"]);
            DEL_ExternalIdExport = Util.CheckForNullableString(dr["ExternalIdExport"]);
            DEL_Rating = Util.CheckForNullableInteger(dr["DEL_Rating"]);
            DEL_RatingComment = (string)dr["DEL_RatingComment"];
            // Non-nullable price figures read through CheckForNullDecimal. The add-service value
            // comes from PriceAddService, with no underscore.
            Price = Util.CheckForNullDecimal(dr["Price"]);
            Price_AddService = Util.CheckForNullDecimal(dr["PriceAddService"]);
            CorrectionPrice = Util.CheckForNullDecimal(dr["CorrectionPrice"]);
            PriceWithoutCorrections = Util.CheckForNullDecimal(dr["PriceWithoutCorrections"]);
            PriceExpense = Util.CheckForNullDecimal(dr["PriceExpense"]);
            Result = Util.CheckForNullDecimal(dr["Result"]);
            PriceWithoutFuelExtra = Util.CheckForNullDecimal(dr["PriceWithoutFuelExtra"]);
            DeliveryPrice = Util.CheckForNullDecimal(dr["DeliveryPrice"]);
            DeliveryPriceWithoutFuelExtra = Util.CheckForNullDecimal(dr["DeliveryPriceWithoutFuelExtra"]);
            PriceDirectExpense = Util.CheckForNullDecimal(dr["PriceDirectExpense"]);
            ResourceValue = Util.CheckForNullDecimal(dr["ResourceValue"]);

            // Customer-side figures follow the same pattern, again with PriceAddService_Customer
            // for the add-service value.
            Price_Customer = Util.CheckForNullDecimal(dr["Price_Customer"]);
            Price_AddService_Customer = Util.CheckForNullDecimal(dr["PriceAddService_Customer"]);
            CorrectionPrice_Customer = Util.CheckForNullDecimal(dr["CorrectionPrice_Customer"]);
            PriceWithoutCorrections_Customer = Util.CheckForNullDecimal(dr["PriceWithoutCorrections_Customer"]);
            PriceExpense_Customer = Util.CheckForNullDecimal(dr["PriceExpense_Customer"]);
            PriceWithoutFuelExtra_Customer = Util.CheckForNullDecimal(dr["PriceWithoutFuelExtra_Customer"]);
            DeliveryPrice_Customer = Util.CheckForNullDecimal(dr["DeliveryPrice_Customer"]);
            DeliveryPriceWithoutFuelExtra_Customer = Util.CheckForNullDecimal(dr["DeliveryPriceWithoutFuelExtra_Customer"]);
            PriceDirectExpense_Customer = Util.CheckForNullDecimal(dr["PriceDirectExpense_Customer"]);
            Discount_Customer = Util.CheckForNullDecimal(dr["Discount_Customer"]);
            FuelExtra_Customer = Util.CheckForNullDecimal(dr["FuelExtra_Customer"]);
            Tax_Customer = Util.CheckForNullDecimal(dr["Tax_Customer"]);
            // The GUID text goes through CheckForNullString, while the five extra ids below are
            // direct casts.
            DEL_Guid = Util.CheckForNullString(dr["DEL_Guid"]);
            DEL_ExtraId1 = (string)dr["DEL_ExtraId1"];
            DEL_ExtraId2 = (string)dr["DEL_ExtraId2"];
            DEL_ExtraId3 = (string)dr["DEL_ExtraId3"];
            DEL_ExtraId4 = (string)dr["DEL_ExtraId4"];
            DEL_ExtraId5 = (string)dr["DEL_ExtraId5"];
            // The credit flag and credit number are direct casts. The prices and date go through
            // nullable helpers, and the date becomes a NodaTime LocalDate.
            DEL_ExternalCreditDone = (bool)dr["DEL_ExternalCreditDone"];
            DEL_ExternalCreditPrice = Util.CheckForNullableDecimal(dr["DEL_ExternalCreditPrice"]);
            DEL_ExternalCreditCalculatedPrice = Util.CheckForNullableDecimal(dr["DEL_ExternalCreditCalculatedPrice"]);
            
            DEL_ExternalCreditNumber = (string)dr["DEL_ExternalCreditNumber"];
            DEL_ExternalCreditDate = Util.CheckForNullableLocalDate(dr["DEL_ExternalCreditDate"]);
            ImportedExternalCreditNumber = Util.CheckForNullString(dr["ImportedExternalCreditNumber"]);
            DEL_TimeFailureComment = (string)dr["DEL_TimeFailureComment"];
            DEL_ServiceTimeRemark = (string)dr["DEL_ServiceTimeRemark"];
            DEL_PromisedDeliveryTime = Util.CheckForNullableDate(dr["DEL_PromisedDeliveryTime"]);

            // Sender address: the country id and every text line are direct casts, and the other
            // ids and the coordinates go through Util.
            ADR_CUS_Id_From = Util.CheckForNullInteger(dr["ADR_CUS_Id_From"]);
            ADR_COU_Id_From = (int)dr["ADR_COU_Id_From"];
            ADR_GZO_Id_From = Util.CheckForNullInteger(dr["ADR_GZO_Id_From"]);
            ADR_AddrLine1_From = (string)dr["ADR_AddrLine1_From"];
            ADR_AddrLine2_From = (string)dr["ADR_AddrLine2_From"];
            ADR_AddrLine3_From = (string)dr["ADR_AddrLine3_From"];
            ADR_Company_From = (string)dr["ADR_Company_From"];
            ADR_Street_From = (string)dr["ADR_Street_From"];
            ADR_StreetNo_From = (string)dr["ADR_StreetNo_From"];
            ADR_ZipCode_From = (string)dr["ADR_ZipCode_From"];
            ADR_City_From = (string)dr["ADR_City_From"];
            ADR_Phone_From = (string)dr["ADR_Phone_From"];
            ADR_Info_From = (string)dr["ADR_Info_From"];
            ADR_EntreCode_From = (string)dr["ADR_EntreCode_From"];
            ADR_Longitude_From = Util.CheckForNullableDecimal(dr["ADR_Longitude_From"]);
            ADR_Latitude_From = Util.CheckForNullableDecimal(dr["ADR_Latitude_From"]);
            ADR_APA_Id_From = Util.CheckForNullInteger(dr["ADR_APA_Id_From"]);
            CustomerOrHubCode_From = Util.CheckForNullString(dr["CustomerOrHubCode_From"]);

            // Receiver address, read under the same rules as the sender block above.
            ADR_CUS_Id_To = Util.CheckForNullInteger(dr["ADR_CUS_Id_To"]);
            ADR_COU_Id_To = (int)dr["ADR_COU_Id_To"];
            ADR_GZO_Id_To = Util.CheckForNullInteger(dr["ADR_GZO_Id_To"]);
            ADR_AddrLine1_To = (string)dr["ADR_AddrLine1_To"];
            ADR_AddrLine2_To = (string)dr["ADR_AddrLine2_To"];
            ADR_AddrLine3_To = (string)dr["ADR_AddrLine3_To"];
            ADR_Company_To = (string)dr["ADR_Company_To"];
            ADR_Street_To = (string)dr["ADR_Street_To"];
            ADR_StreetNo_To = (string)dr["ADR_StreetNo_To"];
            ADR_ZipCode_To = (string)dr["ADR_ZipCode_To"];
            ADR_City_To = (string)dr["ADR_City_To"];
            ADR_Phone_To = (string)dr["ADR_Phone_To"];
            ADR_Info_To = (string)dr["ADR_Info_To"];
            ADR_EntreCode_To = (string)dr["ADR_EntreCode_To"];
            ADR_Longitude_To = Util.CheckForNullableDecimal(dr["ADR_Longitude_To"]);
            ADR_Latitude_To = Util.CheckForNullableDecimal(dr["ADR_Latitude_To"]);
            ADR_APA_Id_To = Util.CheckForNullInteger(dr["ADR_APA_Id_To"]);
            CustomerOrHubCode_To = Util.CheckForNullString(dr["CustomerOrHubCode_To"]);

            // These four windows are read again by LoadShipmentDetails from its own row. The
            // values read here are final only if no shipment row follows.
            EarliestPickupDateTime = Util.CheckForNullableDate(dr["EarliestPickupDateTime"]);
            LatestPickupDateTime = Util.CheckForNullableDate(dr["LatestPickupDateTime"]);
            EarliestDeliveryDateTime = Util.CheckForNullableDate(dr["EarliestDeliveryDateTime"]);
            LatestDeliveryDateTime = Util.CheckForNullableDate(dr["LatestDeliveryDateTime"]);
            TTY_Id_EarliestPickupDate = Util.CheckForNullInteger(dr["TTY_Id_EarliestPickupDate"]);
            TTY_Id_LatestPickupDate = Util.CheckForNullInteger(dr["TTY_Id_LatestPickupDate"]);
            TTY_Id_EarliestDeliveryDate = Util.CheckForNullInteger(dr["TTY_Id_EarliestDeliveryDate"]);
            TTY_Id_LatestDeliveryDate = Util.CheckForNullInteger(dr["TTY_Id_LatestDeliveryDate"]);
            TTY_Id_EarliestPickupTime = Util.CheckForNullInteger(dr["TTY_Id_EarliestPickupTime"]);
            TTY_Id_LatestPickupTime = Util.CheckForNullInteger(dr["TTY_Id_LatestPickupTime"]);
            TTY_Id_EarliestDeliveryTime = Util.CheckForNullInteger(dr["TTY_Id_EarliestDeliveryTime"]);
            TTY_Id_LatestDeliveryTime = Util.CheckForNullInteger(dr["TTY_Id_LatestDeliveryTime"]);
            // Same columns as EarliestDeliveryDateTime and LatestDeliveryDateTime above, so both
            // pairs start out equal. Only these DEL_ copies come through LoadShipmentDetails
            // unchanged.
            DEL_EarliestDeliveryDateTime = Util.CheckForNullableDate(dr["EarliestDeliveryDateTime"]);
            DEL_LatestDeliveryDateTime = Util.CheckForNullableDate(dr["LatestDeliveryDateTime"]);
            DEL_DateSelectionDone = (bool)dr["DEL_DateSelectionDone"];

            // LogOrderPickupTime copies LogPickupTime straight after the read, and the delivery
            // pair does the same. Since LoadShipmentDetails rewrites only LogPickupTime and
            // LogDeliveryTime, the copies keep the consignment times. Example: 08:00 here and
            // 09:30 in the shipment row leave LogPickupTime at 09:30 and LogOrderPickupTime at
            // 08:00.
            LogPickupTime = Util.CheckForNullableDate(dr["LogPickupTime"]);
            LogOrderPickupTime = LogPickupTime;
            LogDeliveryTime = Util.CheckForNullableDate(dr["LogDeliveryTime"]);
            LogOrderDeliveryTime = LogDeliveryTime;
            EstimatedPickupTime = Util.CheckForNullableDate(dr["EstimatedPickupTime"]);
            EstimatedDeliveryTime = Util.CheckForNullableDate(dr["EstimatedDeliveryTime"]);
            AutomaticEstimatedPickupTime = Util.CheckForNullableDate(dr["AutomaticEstimatedPickupTime"]);
            AutomaticEstimatedDeliveryTime = Util.CheckForNullableDate(dr["AutomaticEstimatedDeliveryTime"]);

            // CRE and CPR names come from the row along with their ids. The four customer text
            // fields below are direct casts and must be present.
            DEL_CRE_Id = Util.CheckForNullInteger(dr["DEL_CRE_Id"]);
            CRE_Name = Util.CheckForNullString(dr["CRE_Name"]);
            DEL_CPR_Id = Util.CheckForNullInteger(dr["DEL_CPR_Id"]);
            CPR_Name = Util.CheckForNullString(dr["CPR_Name"]);
            CUS_CustomerCode = (string)dr["CUS_CustomerCode"];
            CUS_CustomerNumber = (string)dr["CUS_CustomerNumber"];
            CUS_Name = (string)dr["CUS_Name"];
            CUS_OrgNo = (string)dr["CUS_OrgNo"];
            CUS_CSG_Id = Util.CheckForNullInteger(dr["CUS_CSG_Id"]);
            Containers = Util.CheckForNullString(dr["Containers"]);
            DeliveryOptions = Util.CheckForNullString(dr["DeliveryOptions"]);
            ProductSummary = Util.CheckForNullString(dr["ProductSummary"]);
            // Scan blocks are read field by field through Util helpers from columns with the block
            // suffix. No direct cast is used, so a consignment without a given scan does not throw
            // here.
            ScanTime_FirstScan = Util.CheckForNullableDate(dr["ScanTime_FirstScan"]);
            PSY_Id_FirstScan = Util.CheckForNullInteger(dr["PSY_Id_FirstScan"]);
            HUB_Id_FirstScan = Util.CheckForNullInteger(dr["HUB_Id_FirstScan"]);
            OFF_Id_Resource_FirstScan = Util.CheckForNullInteger(dr["OFF_Id_Resource_FirstScan"]);
            SCO_Id_FirstScan = Util.CheckForNullInteger(dr["SCO_Id_FirstScan"]);
            EMP_Id_FirstScan = Util.CheckForNullInteger(dr["EMP_Id_FirstScan"]);
            VHC_Id_FirstScan = Util.CheckForNullInteger(dr["VHC_Id_FirstScan"]);
            HasPod_FirstScan = Util.CheckForNullBool(dr["HasPod_FirstScan"]);
            ScanComment_FirstScan = Util.CheckForNullString(dr["ScanComment_FirstScan"]);
            ScanTime_LatestScan = Util.CheckForNullableDate(dr["ScanTime_LatestScan"]);
            PSY_Id_LatestScan = Util.CheckForNullInteger(dr["PSY_Id_LatestScan"]);
            HUB_Id_LatestScan = Util.CheckForNullInteger(dr["HUB_Id_LatestScan"]);
            OFF_Id_Resource_LatestScan = Util.CheckForNullInteger(dr["OFF_Id_Resource_LatestScan"]);
            SCO_Id_LatestScan = Util.CheckForNullInteger(dr["SCO_Id_LatestScan"]);
            EMP_Id_LatestScan = Util.CheckForNullInteger(dr["EMP_Id_LatestScan"]);
            VHC_Id_LatestScan = Util.CheckForNullInteger(dr["VHC_Id_LatestScan"]);
            HasPod_LatestScan = Util.CheckForNullBool(dr["HasPod_LatestScan"]);
            ScanComment_LatestScan = Util.CheckForNullString(dr["ScanComment_LatestScan"]);

            // Terminal scan blocks: arrival and departure at the first and at the last terminal,
            // read under the same rules as the first and latest scan.
            ScanTime_ArrivalScan_FirstTerminal = Util.CheckForNullableDate(dr["ScanTime_ArrivalScan_FirstTerminal"]);
            PSY_Id_ArrivalScan_FirstTerminal = Util.CheckForNullInteger(dr["PSY_Id_ArrivalScan_FirstTerminal"]);
            HUB_Id_ArrivalScan_FirstTerminal = Util.CheckForNullInteger(dr["HUB_Id_ArrivalScan_FirstTerminal"]);
            OFF_Id_Resource_ArrivalScan_FirstTerminal = Util.CheckForNullInteger(dr["OFF_Id_Resource_ArrivalScan_FirstTerminal"]);
            SCO_Id_ArrivalScan_FirstTerminal = Util.CheckForNullInteger(dr["SCO_Id_ArrivalScan_FirstTerminal"]);
            EMP_Id_ArrivalScan_FirstTerminal = Util.CheckForNullInteger(dr["EMP_Id_ArrivalScan_FirstTerminal"]);
            VHC_Id_ArrivalScan_FirstTerminal = Util.CheckForNullInteger(dr["VHC_Id_ArrivalScan_FirstTerminal"]);
            HasPod_ArrivalScan_FirstTerminal = Util.CheckForNullBool(dr["HasPod_ArrivalScan_FirstTerminal"]);
            ScanComment_ArrivalScan_FirstTerminal = Util.CheckForNullString(dr["ScanComment_ArrivalScan_FirstTerminal"]);

            ScanTime_DepartureScan_FirstTerminal = Util.CheckForNullableDate(dr["ScanTime_DepartureScan_FirstTerminal"]);
            PSY_Id_DepartureScan_FirstTerminal = Util.CheckForNullInteger(dr["PSY_Id_DepartureScan_FirstTerminal"]);
            HUB_Id_DepartureScan_FirstTerminal = Util.CheckForNullInteger(dr["HUB_Id_DepartureScan_FirstTerminal"]);
            OFF_Id_Resource_DepartureScan_FirstTerminal = Util.CheckForNullInteger(dr["OFF_Id_Resource_DepartureScan_FirstTerminal"]);
            SCO_Id_DepartureScan_FirstTerminal = Util.CheckForNullInteger(dr["SCO_Id_DepartureScan_FirstTerminal"]);
            EMP_Id_DepartureScan_FirstTerminal = Util.CheckForNullInteger(dr["EMP_Id_DepartureScan_FirstTerminal"]);
            VHC_Id_DepartureScan_FirstTerminal = Util.CheckForNullInteger(dr["VHC_Id_DepartureScan_FirstTerminal"]);
            HasPod_DepartureScan_FirstTerminal = Util.CheckForNullBool(dr["HasPod_DepartureScan_FirstTerminal"]);
            ScanComment_DepartureScan_FirstTerminal = Util.CheckForNullString(dr["ScanComment_DepartureScan_FirstTerminal"]);

            ScanTime_ArrivalScan_LastTerminal = Util.CheckForNullableDate(dr["ScanTime_ArrivalScan_LastTerminal"]);
            PSY_Id_ArrivalScan_LastTerminal = Util.CheckForNullInteger(dr["PSY_Id_ArrivalScan_LastTerminal"]);
            HUB_Id_ArrivalScan_LastTerminal = Util.CheckForNullInteger(dr["HUB_Id_ArrivalScan_LastTerminal"]);
            OFF_Id_Resource_ArrivalScan_LastTerminal = Util.CheckForNullInteger(dr["OFF_Id_Resource_ArrivalScan_LastTerminal"]);
            SCO_Id_ArrivalScan_LastTerminal = Util.CheckForNullInteger(dr["SCO_Id_ArrivalScan_LastTerminal"]);
            EMP_Id_ArrivalScan_LastTerminal = Util.CheckForNullInteger(dr["EMP_Id_ArrivalScan_LastTerminal"]);
            VHC_Id_ArrivalScan_LastTerminal = Util.CheckForNullInteger(dr["VHC_Id_ArrivalScan_LastTerminal"]);
            HasPod_ArrivalScan_LastTerminal = Util.CheckForNullBool(dr["HasPod_ArrivalScan_LastTerminal"]);
            ScanComment_ArrivalScan_LastTerminal = Util.CheckForNullString(dr["ScanComment_ArrivalScan_LastTerminal"]);

            ScanTime_DepartureScan_LastTerminal = Util.CheckForNullableDate(dr["ScanTime_DepartureScan_LastTerminal"]);
            PSY_Id_DepartureScan_LastTerminal = Util.CheckForNullInteger(dr["PSY_Id_DepartureScan_LastTerminal"]);
            HUB_Id_DepartureScan_LastTerminal = Util.CheckForNullInteger(dr["HUB_Id_DepartureScan_LastTerminal"]);
            OFF_Id_Resource_DepartureScan_LastTerminal = Util.CheckForNullInteger(dr["OFF_Id_Resource_DepartureScan_LastTerminal"]);
            SCO_Id_DepartureScan_LastTerminal = Util.CheckForNullInteger(dr["SCO_Id_DepartureScan_LastTerminal"]);
            EMP_Id_DepartureScan_LastTerminal = Util.CheckForNullInteger(dr["EMP_Id_DepartureScan_LastTerminal"]);
            VHC_Id_DepartureScan_LastTerminal = Util.CheckForNullInteger(dr["VHC_Id_DepartureScan_LastTerminal"]);
            HasPod_DepartureScan_LastTerminal = Util.CheckForNullBool(dr["HasPod_DepartureScan_LastTerminal"]);
            ScanComment_DepartureScan_LastTerminal = Util.CheckForNullString(dr["ScanComment_DepartureScan_LastTerminal"]);

            // Consignment cost comes from the DirectCost column, and indirect cost from
            // RCU_IndirectCost. The _Shipment values come from SHI_ columns and are reread by
            // LoadShipmentDetails.
            DirectCost = Util.CheckForNullDecimal(dr["DirectCost"]);
            DirectCost_Shipment = Util.CheckForNullDecimal(dr["SHI_Cost"]);

            IndirectCost = Util.CheckForNullDecimal(dr["RCU_IndirectCost"]);
            IndirectCost_Shipment = Util.CheckForNullDecimal(dr["SHI_IndirectCost"]);
            InternalIndirectIncome_Shipment = Util.CheckForNullDecimal(dr["SHI_InternalIndirectIncome"]);
            InternalIndirectCost_Shipment = Util.CheckForNullDecimal(dr["SHI_InternalIndirectCost"]);

            // Consignment income comes from RCU_Income and RCU_IndirectIncome. The shipment income
            // values come from SHI_Income and SHI_IndirectIncome.
            DirectIncome = Util.CheckForNullDecimal(dr["RCU_Income"]);
            DirectIncome_Shipment = Util.CheckForNullDecimal(dr["SHI_Income"]);

            IndirectIncome = Util.CheckForNullDecimal(dr["RCU_IndirectIncome"]);
            IndirectIncome_Shipment = Util.CheckForNullDecimal(dr["SHI_IndirectIncome"]);
            // POD fields go through Util, so a consignment without a proof of delivery does not
            // make a cast throw.
            POD_Descr = Util.CheckForNullString(dr["POD_Descr"]);
            POD_Comment = Util.CheckForNullString(dr["POD_Comment"]);
            POD_Name = Util.CheckForNullString(dr["POD_Name"]);
            POD_DateTime = Util.CheckForNullableDate(dr["POD_DateTime"]);
            POD_POT_Id = Util.CheckForNullInteger(dr["POD_POT_Id"]);
            POD_POT_Id_Sub = Util.CheckForNullInteger(dr["POD_POT_Id_Sub"]);
            PackageIds = Util.CheckForNullString(dr["PackageIds"]);
            PackageTypes = Util.CheckForNullString(dr["PackageTypes"]);
            PackageGoodsTypes = Util.CheckForNullString(dr["PackageGoodsTypes"]);
            PackageTexts = Util.CheckForNullString(dr["PackageTexts"]);
            // The property NumberOfMissingPackages reads the MissingPackages column.
            NumberOfMissingPackages = Util.CheckForNullableInteger(dr["MissingPackages"]);
            ScannedPackages = Util.CheckForNullableInteger(dr["ScannedPackages"]);
            ActualCostPriceItems = Util.CheckForNullDecimal(dr["ActualCostPriceItems"]);
            ExpectedCostPriceItems = Util.CheckForNullDecimal(dr["ExpectedCostPriceItems"]);
            // The price-item extra ids read here are replaced if LoadPriceItemDetails runs
            // afterwards.
            PriceItems = Util.CheckForNullString(dr["PriceItems"]);
            PriceItemNames = Util.CheckForNullString(dr["PriceItemNames"]);
            PriceItemExtraId1 = Util.CheckForNullString(dr["PriceItemExtraId1"]);
            PriceItemExtraId2 = Util.CheckForNullString(dr["PriceItemExtraId2"]);
            PriceItemExtraId3 = Util.CheckForNullString(dr["PriceItemExtraId3"]);
            PriceItemExtraId4 = Util.CheckForNullString(dr["PriceItemExtraId4"]);
            PriceItemExtraId5 = Util.CheckForNullString(dr["PriceItemExtraId5"]);
            PriceItemExtraId6 = Util.CheckForNullString(dr["PriceItemExtraId6"]);
            PriceItemExtraId7 = Util.CheckForNullString(dr["PriceItemExtraId7"]);
            PriceItemExtraId8 = Util.CheckForNullString(dr["PriceItemExtraId8"]);

            // These assignments replace the empty strings the constructor set with whatever
            // CheckForNullString returns for the row.
            InvoiceNumbers = Util.CheckForNullString(dr["InvoiceNumbers"]);
            InvoiceOCRNumbers = Util.CheckForNullString(dr["InvoiceOCRNumbers"]);
            InvoiceDates = Util.CheckForNullString(dr["InvoiceDates"]);
            InvoiceCreateDate = Util.CheckForNullableDate(dr["InvoiceCreateDate"]);
            InvoiceDate = Util.CheckForNullableLocalDate(dr["InvoiceDate"]);
            PriceCalculations = Util.CheckForNullableString(dr["PriceCalculations"]);
            SupplierBillNumbers = Util.CheckForNullString(dr["SupplierBillNumbers"]);
            // Discount and FuelExtra are read through CheckForNullDecimal.
            Discount = Util.CheckForNullDecimal(dr["Discount"]);
            FuelExtra = Util.CheckForNullDecimal(dr["FuelExtra"]);
            Tax = Util.CheckForNullDecimal(dr["Tax"]);
            ShipmentCount = Util.CheckForNullInteger(dr["ShipmentCount"]);
            ShipmentsChecked = Util.CheckForNullInteger(dr["ShipmentsChecked"]);
            // The column names keep an underscore after Exists; the Cost_ and ManualPrice_ columns
            // below follow the same pattern.
            ExistsPointToPoint = Util.CheckForNullBool(dr["Exists_PointToPoint"]);
            ExistsPickup = Util.CheckForNullBool(dr["Exists_Pickup"]);
            ExistsDelivery = Util.CheckForNullBool(dr["Exists_Delivery"]);
            ExistsLineHaul1 = Util.CheckForNullBool(dr["Exists_LineHaul1"]);
            ExistsLineHaul2 = Util.CheckForNullBool(dr["Exists_LineHaul2"]);
            ExistsLineHaul3 = Util.CheckForNullBool(dr["Exists_LineHaul3"]);
            ExistsLineHaul4 = Util.CheckForNullBool(dr["Exists_LineHaul4"]);
            ExistsLineHaul5 = Util.CheckForNullBool(dr["Exists_LineHaul5"]);
            CostPointToPoint = Util.CheckForNullableDecimal(dr["Cost_PointToPoint"]);
            CostPickup = Util.CheckForNullableDecimal(dr["Cost_Pickup"]);
            CostDelivery = Util.CheckForNullableDecimal(dr["Cost_Delivery"]);
            CostLineHaul1 = Util.CheckForNullableDecimal(dr["Cost_LineHaul1"]);
            CostLineHaul2 = Util.CheckForNullableDecimal(dr["Cost_LineHaul2"]);
            CostLineHaul3 = Util.CheckForNullableDecimal(dr["Cost_LineHaul3"]);
            CostLineHaul4 = Util.CheckForNullableDecimal(dr["Cost_LineHaul4"]);
            CostLineHaul5 = Util.CheckForNullableDecimal(dr["Cost_LineHaul5"]);
            // ResourcePrice properties are filled from ManualPrice_<leg> columns.
            ResourcePricePointToPoint = Util.CheckForNullableDecimal(dr["ManualPrice_PointToPoint"]);
            ResourcePricePickup = Util.CheckForNullableDecimal(dr["ManualPrice_Pickup"]);
            ResourcePriceDelivery = Util.CheckForNullableDecimal(dr["ManualPrice_Delivery"]);
            ResourcePriceLineHaul1 = Util.CheckForNullableDecimal(dr["ManualPrice_LineHaul1"]);
            ResourcePriceLineHaul2 = Util.CheckForNullableDecimal(dr["ManualPrice_LineHaul2"]);
            ResourcePriceLineHaul3 = Util.CheckForNullableDecimal(dr["ManualPrice_LineHaul3"]);
            ResourcePriceLineHaul4 = Util.CheckForNullableDecimal(dr["ManualPrice_LineHaul4"]);
            ResourcePriceLineHaul5 = Util.CheckForNullableDecimal(dr["ManualPrice_LineHaul5"]);
            // Per-leg resources. Each leg is read as six resource ids followed by its REG id, and
            // the eight legs are read in the order PointToPoint, Pickup, Delivery, then LineHaul1
            // to LineHaul5.
            OFF_Id_Resource_PointToPoint = Util.CheckForNullInteger(dr["OFF_Id_Resource_PointToPoint"]);
            EMP_Id_PointToPoint = Util.CheckForNullInteger(dr["EMP_Id_PointToPoint"]);
            VHC_Id_PointToPoint = Util.CheckForNullInteger(dr["VHC_Id_PointToPoint"]);
            VHC_Id_Trailer_PointToPoint = Util.CheckForNullInteger(dr["VHC_Id_Trailer_PointToPoint"]);
            WSE_Id_PointToPoint = Util.CheckForNullInteger(dr["WSE_Id_PointToPoint"]);
            SCO_Id_PointToPoint = Util.CheckForNullInteger(dr["SCO_Id_PointToPoint"]);
            REG_Id_PointToPoint = Util.CheckForNullInteger(dr["REG_Id_PointToPoint"]);
            OFF_Id_Resource_Pickup = Util.CheckForNullInteger(dr["OFF_Id_Resource_Pickup"]);
            EMP_Id_Pickup = Util.CheckForNullInteger(dr["EMP_Id_Pickup"]);
            VHC_Id_Pickup = Util.CheckForNullInteger(dr["VHC_Id_Pickup"]);
            VHC_Id_Trailer_Pickup = Util.CheckForNullInteger(dr["VHC_Id_Trailer_Pickup"]);
            WSE_Id_Pickup = Util.CheckForNullInteger(dr["WSE_Id_Pickup"]);
            SCO_Id_Pickup = Util.CheckForNullInteger(dr["SCO_Id_Pickup"]);
            REG_Id_Pickup = Util.CheckForNullInteger(dr["REG_Id_Pickup"]);
            OFF_Id_Resource_Delivery = Util.CheckForNullInteger(dr["OFF_Id_Resource_Delivery"]);
            EMP_Id_Delivery = Util.CheckForNullInteger(dr["EMP_Id_Delivery"]);
            VHC_Id_Delivery = Util.CheckForNullInteger(dr["VHC_Id_Delivery"]);
            VHC_Id_Trailer_Delivery = Util.CheckForNullInteger(dr["VHC_Id_Trailer_Delivery"]);
            WSE_Id_Delivery = Util.CheckForNullInteger(dr["WSE_Id_Delivery"]);
            SCO_Id_Delivery = Util.CheckForNullInteger(dr["SCO_Id_Delivery"]);
            REG_Id_Delivery = Util.CheckForNullInteger(dr["REG_Id_Delivery"]);
            OFF_Id_Resource_LineHaul1 = Util.CheckForNullInteger(dr["OFF_Id_Resource_LineHaul1"]);
            EMP_Id_LineHaul1 = Util.CheckForNullInteger(dr["EMP_Id_LineHaul1"]);
            VHC_Id_LineHaul1 = Util.CheckForNullInteger(dr["VHC_Id_LineHaul1"]);
            VHC_Id_Trailer_LineHaul1 = Util.CheckForNullInteger(dr["VHC_Id_Trailer_LineHaul1"]);
            WSE_Id_LineHaul1 = Util.CheckForNullInteger(dr["WSE_Id_LineHaul1"]);
            SCO_Id_LineHaul1 = Util.CheckForNullInteger(dr["SCO_Id_LineHaul1"]);
            REG_Id_LineHaul1 = Util.CheckForNullInteger(dr["REG_Id_LineHaul1"]);
            OFF_Id_Resource_LineHaul2 = Util.CheckForNullInteger(dr["OFF_Id_Resource_LineHaul2"]);
            EMP_Id_LineHaul2 = Util.CheckForNullInteger(dr["EMP_Id_LineHaul2"]);
            VHC_Id_LineHaul2 = Util.CheckForNullInteger(dr["VHC_Id_LineHaul2"]);
            VHC_Id_Trailer_LineHaul2 = Util.CheckForNullInteger(dr["VHC_Id_Trailer_LineHaul2"]);
            WSE_Id_LineHaul2 = Util.CheckForNullInteger(dr["WSE_Id_LineHaul2"]);
            SCO_Id_LineHaul2 = Util.CheckForNullInteger(dr["SCO_Id_LineHaul2"]);
            REG_Id_LineHaul2 = Util.CheckForNullInteger(dr["REG_Id_LineHaul2"]);
            OFF_Id_Resource_LineHaul3 = Util.CheckForNullInteger(dr["OFF_Id_Resource_LineHaul3"]);
            EMP_Id_LineHaul3 = Util.CheckForNullInteger(dr["EMP_Id_LineHaul3"]);
            VHC_Id_LineHaul3 = Util.CheckForNullInteger(dr["VHC_Id_LineHaul3"]);
            VHC_Id_Trailer_LineHaul3 = Util.CheckForNullInteger(dr["VHC_Id_Trailer_LineHaul3"]);
            WSE_Id_LineHaul3 = Util.CheckForNullInteger(dr["WSE_Id_LineHaul3"]);
            SCO_Id_LineHaul3 = Util.CheckForNullInteger(dr["SCO_Id_LineHaul3"]);
            REG_Id_LineHaul3 = Util.CheckForNullInteger(dr["REG_Id_LineHaul3"]);
            OFF_Id_Resource_LineHaul4 = Util.CheckForNullInteger(dr["OFF_Id_Resource_LineHaul4"]);
            EMP_Id_LineHaul4 = Util.CheckForNullInteger(dr["EMP_Id_LineHaul4"]);
            VHC_Id_LineHaul4 = Util.CheckForNullInteger(dr["VHC_Id_LineHaul4"]);
            VHC_Id_Trailer_LineHaul4 = Util.CheckForNullInteger(dr["VHC_Id_Trailer_LineHaul4"]);
            WSE_Id_LineHaul4 = Util.CheckForNullInteger(dr["WSE_Id_LineHaul4"]);
            SCO_Id_LineHaul4 = Util.CheckForNullInteger(dr["SCO_Id_LineHaul4"]);
            REG_Id_LineHaul4 = Util.CheckForNullInteger(dr["REG_Id_LineHaul4"]);
            OFF_Id_Resource_LineHaul5 = Util.CheckForNullInteger(dr["OFF_Id_Resource_LineHaul5"]);
            EMP_Id_LineHaul5 = Util.CheckForNullInteger(dr["EMP_Id_LineHaul5"]);
            VHC_Id_LineHaul5 = Util.CheckForNullInteger(dr["VHC_Id_LineHaul5"]);
            VHC_Id_Trailer_LineHaul5 = Util.CheckForNullInteger(dr["VHC_Id_Trailer_LineHaul5"]);
            WSE_Id_LineHaul5 = Util.CheckForNullInteger(dr["WSE_Id_LineHaul5"]);
            SCO_Id_LineHaul5 = Util.CheckForNullInteger(dr["SCO_Id_LineHaul5"]);
            REG_Id_LineHaul5 = Util.CheckForNullInteger(dr["REG_Id_LineHaul5"]);

            OFF_Id_Resource_PointToPoint = Util.CheckForNullInteger(dr["OFF_Id_Resource_PointToPoint"]);
            EMP_Id_PointToPoint = Util.CheckForNullInteger(dr["EMP_Id_PointToPoint"]);
            VHC_Id_PointToPoint = Util.CheckForNullInteger(dr["VHC_Id_PointToPoint"]);
            VHC_Id_Trailer_PointToPoint = Util.CheckForNullInteger(dr["VHC_Id_Trailer_PointToPoint"]);
            WSE_Id_PointToPoint = Util.CheckForNullInteger(dr["WSE_Id_PointToPoint"]);
            SCO_Id_PointToPoint = Util.CheckForNullInteger(dr["SCO_Id_PointToPoint"]);

            // Leg-independent resource ids. LoadShipmentDetails replaces all of these except
            // WSE_Id.
            OFF_Id_Resource = Util.CheckForNullInteger(dr["OFF_Id_Resource"]);
            EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
            VHC_Id = Util.CheckForNullInteger(dr["VHC_Id"]);
            VHC_Id_Trailer = Util.CheckForNullInteger(dr["VHC_Id_Trailer"]);
            SCO_Id = Util.CheckForNullInteger(dr["SCO_Id"]);
            WSE_Id = Util.CheckForNullInteger(dr["WSE_Id"]);

            // The consignment hub ids. LoadShipmentDetails replaces both with the shipment's From
            // and To hubs.
            ADR_HUB_Id_Pickup = Util.CheckForNullInteger(dr["ADR_HUB_Id_Pickup"]);
            ADR_HUB_Id_Delivery = Util.CheckForNullInteger(dr["ADR_HUB_Id_Delivery"]);

            OSC_Id = Util.CheckForNullInteger(dr["OSC_Id"]);
            // The column is spelled OSC_ValidfromDate with a lower-case f. DataColumnCollection
            // falls back to a case-insensitive name match when no exact one exists, so a column
            // named OSC_ValidFromDate is still found.
            OSC_ValidFromDate = Util.CheckForNullableLocalDate(dr["OSC_ValidfromDate"]);
            OSC_ValidUntilDate = Util.CheckForNullableLocalDate(dr["OSC_ValidUntilDate"]);
            OSC_Options = Util.CheckForNullString(dr["OSC_Options"]);
            OSC_Type = Util.CheckForNullInteger(dr["OSC_Type"]);
            OSC_Interval = Util.CheckForNullInteger(dr["OSC_Interval"]);
            OSC_Weekdays = Util.CheckForNullBool(dr["OSC_Weekdays"]);
            OSC_Holidays = Util.CheckForNullBool(dr["OSC_Holidays"]);
            OSC_DaysBeforeHolidays = Util.CheckForNullBool(dr["OSC_DaysBeforeHolidays"]);
            OSC_AutoGenerate = Util.CheckForNullBool(dr["OSC_AutoGenerate"]);
            // Original measures are all nullable values, including OriginalPackages and
            // OriginalPricingWeight.
            OriginalVolume = Util.CheckForNullableDecimal(dr["OriginalVolume"]);
            OriginalArea = Util.CheckForNullableDecimal(dr["OriginalArea"]);
            OriginalLoadMeter = Util.CheckForNullableDecimal(dr["OriginalLoadMeter"]);
            OriginalLength = Util.CheckForNullableDecimal(dr["OriginalLength"]);
            OriginalWidth = Util.CheckForNullableDecimal(dr["OriginalWidth"]);
            OriginalWeight = Util.CheckForNullableDecimal(dr["OriginalWeight"]);
            OriginalPackages = Util.CheckForNullableInteger(dr["OriginalPackages"]);
            OriginalPricingWeight = Util.CheckForNullableDecimal(dr["OriginalPricingWeight"]);
            OriginalExtraDimension1 = Util.CheckForNullableDecimal(dr["OriginalExtraDimension1"]);
            OriginalExtraDimension2 = Util.CheckForNullableDecimal(dr["OriginalExtraDimension2"]);
            OriginalExtraDimension3 = Util.CheckForNullableDecimal(dr["OriginalExtraDimension3"]);
            OriginalExtraDimension4 = Util.CheckForNullableDecimal(dr["OriginalExtraDimension4"]);
            OriginalExtraDimension5 = Util.CheckForNullableDecimal(dr["OriginalExtraDimension5"]);
            // Damage data is read through Util helpers, so a consignment without damage records
            // does not throw here.
            DamageCount = Util.CheckForNullInteger(dr["DamageCount"]);
            DamageComments = Util.CheckForNullString(dr["DamageComments"]);
            DamageTypes = Util.CheckForNullString(dr["DamageTypes"]);
            DamageEvents = Util.CheckForNullString(dr["DamageEvents"]);
            DamageReasons = Util.CheckForNullString(dr["DamageReasons"]);
            // The consignment status logs come from the Delivery-prefixed columns. The shipment
            // status logs are read only by LoadShipmentDetails.
            FirstStatusLog = Util.CheckForNullString(dr["DeliveryFirstStatusLog"]);
            LastStatusLog = Util.CheckForNullString(dr["DeliveryLastStatusLog"]);
            LooseItems = Util.CheckForNullString(dr["LooseItems"]);

            // Notification requests, assignment lists and dangerous-goods data each arrive as one
            // string.
            NotificationRequests = Util.CheckForNullString(dr["NotificationRequests"]);
            AssignmentLists = Util.CheckForNullString(dr["AssignmentLists"]);
            ScannedAssignmentLists = Util.CheckForNullString(dr["ScannedAssignmentLists"]);
            DangerousGoodsUnNumbers = Util.CheckForNullString(dr["DangerousGoodsUnNumbers"]);
            DangerousGoodsRadionuclideSymbols = Util.CheckForNullString(dr["DangerousGoodsRadionuclideSymbols"]);
            // The consignment route name. LoadShipmentDetails overwrites it with
            // ROU_Name_Shipment.
            ROU_Name = Util.CheckForNullString(dr["ROU_Name"]);
            REC_Id = Util.CheckForNullableString(dr["REC_Id"]);
            LCA_ReferenceId = Util.CheckForNullString(dr["LCA_ReferenceId"]);

            // LoadShipmentDetails reads this again from the shipment row.
            SHI_SubcontractorResource = Util.CheckForNullString(dr["SHI_SubcontractorResource"]);
        }

        /// <summary>
        /// Applies one shipment row on top of what Load set. It fills the SHI_ and _Shipment fields
        /// and overwrites the status, leg-independent resources, hubs, route name, time windows,
        /// log and estimated times, income and cost, and supplier bill numbers. It has to run after
        /// Load for these shipment values to remain. Calling it again with another shipment row
        /// replaces them, and nothing accumulates across rows.
        /// </summary>
        public void LoadShipmentDetails(DataRow dr)
        {
            // SHI_Id is nullable. STS_Id and SHI_STS_Id both read the SHI_STS_Id column, so they
            // are equal after this call.
            SHI_Id = Util.CheckForNullableInteger(dr["SHI_Id"]);
            STS_Id = Util.CheckForNullInteger(dr["SHI_STS_Id"]);
            SHI_CalculatedDistanceKM = Util.CheckForNullableDecimal(dr["SHI_CalculatedDistanceKM"]);
            SHI_DistanceKM = Util.CheckForNullableDecimal(dr["SHI_DistanceKM"]);
            SHI_EmissionEstimate = Util.CheckForNullableDecimal(dr["SHI_EmissionEstimate"]);
            SHI_CalculatedEmissionEstimate = Util.CheckForNullableDecimal(dr["SHI_CalculatedEmissionEstimate"]);
            SHI_STY_Id = Util.CheckForNullInteger(dr["SHI_STY_Id"]);
            SHI_STS_Id = Util.CheckForNullInteger(dr["SHI_STS_Id"]);
            SHI_DEL_Id_Consignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_Consignment"]);
            SHI_DEL_Id_StatisticsConsignment = Util.CheckForNullInteger(dr["SHI_DEL_Id_StatisticsConsignment"]);
            SHI_REG_Id = Util.CheckForNullInteger(dr["SHI_REG_Id"]);
            SHI_ShipmentDate = Util.CheckForNullableLocalDate(dr["SHI_ShipmentDate"]);
            // SHI_OFF_Id_Resource is read through Util like every other resource id in this
            // method. This assignment replaces the consignment resource set by Load.
            OFF_Id_Resource = Util.CheckForNullInteger(dr["SHI_OFF_Id_Resource"]);
            // The employee, vehicle, trailer and SCO ids are replaced too. WSE_Id has no SHI_
            // column here and keeps the value Load gave it.
            EMP_Id = Util.CheckForNullInteger(dr["SHI_EMP_Id"]);
            VHC_Id = Util.CheckForNullInteger(dr["SHI_VHC_Id"]);
            VHC_Id_Trailer = Util.CheckForNullInteger(dr["SHI_VHC_Id_Trailer"]);
            SCO_Id = Util.CheckForNullInteger(dr["SHI_SCO_Id"]);
            // Tax and TRA ids of the shipment go into their own SHI_ fields and leave DEL_TAX_Id
            // and DEL_TRA_Id unchanged.
            SHI_TAX_Id = Util.CheckForNullInteger(dr["SHI_TAX_Id"]);
            SHI_TRA_Id = Util.CheckForNullInteger(dr["SHI_TRA_Id"]);
            // Overwrites the consignment route name; no consignment copy of it is kept.
            ROU_Name = Util.CheckForNullString(dr["ROU_Name_Shipment"]);

            ADR_COU_Id_From_Shipment = Util.CheckForNullInteger(dr["ADR_COU_Id_From_Shipment"]);
            ADR_GZO_Id_From_Shipment = Util.CheckForNullInteger(dr["ADR_GZO_Id_From_Shipment"]);
            ADR_CUS_Id_From_Shipment = Util.CheckForNullInteger(dr["ADR_CUS_Id_From_Shipment"]);
            // Replaces the consignment pickup hub with the shipment's From hub.
            ADR_HUB_Id_Pickup = Util.CheckForNullInteger(dr["ADR_HUB_Id_From_Shipment"]);
            // ToString on the column value turns a DBNull into an empty string, so these text
            // lines tolerate missing values. The Load address fields use direct casts instead.
            ADR_AddrLine1_From_Shipment = dr["ADR_AddrLine1_From_Shipment"].ToString();
            ADR_AddrLine2_From_Shipment = dr["ADR_AddrLine2_From_Shipment"].ToString();
            ADR_AddrLine3_From_Shipment = dr["ADR_AddrLine3_From_Shipment"].ToString();
            ADR_Company_From_Shipment = dr["ADR_Company_From_Shipment"].ToString();
            ADR_Street_From_Shipment = dr["ADR_Street_From_Shipment"].ToString();
            ADR_StreetNo_From_Shipment = dr["ADR_StreetNo_From_Shipment"].ToString();
            ADR_ZipCode_From_Shipment = dr["ADR_ZipCode_From_Shipment"].ToString();
            // The city is a direct cast, unlike the other shipment text lines, so it needs a
            // non-null value.
            ADR_City_From_Shipment = (string) dr["ADR_City_From_Shipment"];
            ADR_Phone_From_Shipment = dr["ADR_Phone_From_Shipment"].ToString();
            ADR_Info_From_Shipment = dr["ADR_Info_From_Shipment"].ToString();
            ADR_EntreCode_From_Shipment = dr["ADR_EntreCode_From_Shipment"].ToString();
            // Coordinates and the APA id go through Util helpers, as in the consignment address.
            ADR_Longitude_From_Shipment = Util.CheckForNullableDecimal(dr["ADR_Longitude_From_Shipment"]);
            ADR_Latitude_From_Shipment = Util.CheckForNullableDecimal(dr["ADR_Latitude_From_Shipment"]);
            ADR_APA_Id_From_Shipment = Util.CheckForNullInteger(dr["ADR_APA_Id_From_Shipment"]);
            CustomerOrHubCode_From_Shipment = Util.CheckForNullString(dr["CustomerOrHubCode_From_Shipment"]);

            ADR_COU_Id_To_Shipment = Util.CheckForNullInteger(dr["ADR_COU_Id_To_Shipment"]);
            ADR_GZO_Id_To_Shipment = Util.CheckForNullInteger(dr["ADR_GZO_Id_To_Shipment"]);
            ADR_CUS_Id_To_Shipment = Util.CheckForNullInteger(dr["ADR_CUS_Id_To_Shipment"]);
            // Replaces the consignment delivery hub with the shipment's To hub.
            ADR_HUB_Id_Delivery = Util.CheckForNullInteger(dr["ADR_HUB_Id_To_Shipment"]);
            ADR_AddrLine1_To_Shipment = dr["ADR_AddrLine1_To_Shipment"].ToString();
            ADR_AddrLine2_To_Shipment = dr["ADR_AddrLine2_To_Shipment"].ToString();
            ADR_AddrLine3_To_Shipment = dr["ADR_AddrLine3_To_Shipment"].ToString();
            ADR_Company_To_Shipment = dr["ADR_Company_To_Shipment"].ToString();
            ADR_Street_To_Shipment = dr["ADR_Street_To_Shipment"].ToString();
            ADR_StreetNo_To_Shipment = dr["ADR_StreetNo_To_Shipment"].ToString();
            ADR_ZipCode_To_Shipment = dr["ADR_ZipCode_To_Shipment"].ToString();
            // The receiver city is a direct cast as well, so it needs a non-null value.
            ADR_City_To_Shipment = (string)dr["ADR_City_To_Shipment"];
            ADR_Phone_To_Shipment = dr["ADR_Phone_To_Shipment"].ToString();
            ADR_Info_To_Shipment = dr["ADR_Info_To_Shipment"].ToString();
            ADR_EntreCode_To_Shipment = dr["ADR_EntreCode_To_Shipment"].ToString();
            ADR_Longitude_To_Shipment = Util.CheckForNullableDecimal(dr["ADR_Longitude_To_Shipment"]);
            ADR_Latitude_To_Shipment = Util.CheckForNullableDecimal(dr["ADR_Latitude_To_Shipment"]);
            ADR_APA_Id_To_Shipment = Util.CheckForNullInteger(dr["ADR_APA_Id_To_Shipment"]);
            CustomerOrHubCode_To_Shipment = Util.CheckForNullString(dr["CustomerOrHubCode_To_Shipment"]);

            // Overwrites the windows Load read. The DEL_ delivery window copies and the TTY ids
            // below follow different rules: the copies are left alone, while the TTY ids are
            // replaced too.
            EarliestPickupDateTime = Util.CheckForNullableDate(dr["EarliestPickupDateTime"]);
            LatestPickupDateTime = Util.CheckForNullableDate(dr["LatestPickupDateTime"]);
            EarliestDeliveryDateTime = Util.CheckForNullableDate(dr["EarliestDeliveryDateTime"]);
            LatestDeliveryDateTime = Util.CheckForNullableDate(dr["LatestDeliveryDateTime"]);
            TTY_Id_EarliestPickupDate = Util.CheckForNullInteger(dr["TTY_Id_EarliestPickupDate"]);
            TTY_Id_LatestPickupDate = Util.CheckForNullInteger(dr["TTY_Id_LatestPickupDate"]);
            TTY_Id_EarliestDeliveryDate = Util.CheckForNullInteger(dr["TTY_Id_EarliestDeliveryDate"]);
            TTY_Id_LatestDeliveryDate = Util.CheckForNullInteger(dr["TTY_Id_LatestDeliveryDate"]);
            TTY_Id_EarliestPickupTime = Util.CheckForNullInteger(dr["TTY_Id_EarliestPickupTime"]);
            TTY_Id_LatestPickupTime = Util.CheckForNullInteger(dr["TTY_Id_LatestPickupTime"]);
            TTY_Id_EarliestDeliveryTime = Util.CheckForNullInteger(dr["TTY_Id_EarliestDeliveryTime"]);
            TTY_Id_LatestDeliveryTime = Util.CheckForNullInteger(dr["TTY_Id_LatestDeliveryTime"]);

            // Overwrites the logged and estimated times. LogOrderPickupTime and
            // LogOrderDeliveryTime are not touched here, so they keep the consignment times.
            LogPickupTime = Util.CheckForNullableDate(dr["LogPickupTime"]);
            EstimatedPickupTime = Util.CheckForNullableDate(dr["EstimatedPickupTime"]);
            AutomaticEstimatedPickupTime = Util.CheckForNullableDate(dr["AutomaticEstimatedPickupTime"]);
            LogDeliveryTime = Util.CheckForNullableDate(dr["LogDeliveryTime"]);
            EstimatedDeliveryTime = Util.CheckForNullableDate(dr["EstimatedDeliveryTime"]);
            AutomaticEstimatedDeliveryTime = Util.CheckForNullableDate(dr["AutomaticEstimatedDeliveryTime"]);

            // The auto-consign and checked flags go through CheckForNullBool, unlike
            // SHI_ValidOrder below.
            SHI_DoNotAutoConsign = Util.CheckForNullBool(dr["SHI_DoNotAutoConsign"]);

            SHI_SubcontractorResource = Util.CheckForNullString(dr["SHI_SubcontractorResource"]);

            SHI_ShipmentChecked = Util.CheckForNullBool(dr["SHI_ShipmentChecked"]);
            SHI_ManualPrice = Util.CheckForNullableDecimal(dr["SHI_ManualPrice"]);
            SHI_NotToBeCredited = Util.CheckForNullBool(dr["SHI_NotToBeCredited"]);
            // Direct cast: the shipment row must hold a value for SHI_ValidOrder.
            SHI_ValidOrder = (bool)dr["SHI_ValidOrder"];

            // Rereads the six shipment income and cost values that Load already filled from the
            // same SHI_ column names, so this row's values replace them.
            DirectIncome_Shipment = Util.CheckForNullDecimal(dr["SHI_Income"]);
            IndirectIncome_Shipment = Util.CheckForNullDecimal(dr["SHI_IndirectIncome"]);
            InternalIndirectIncome_Shipment = Util.CheckForNullDecimal(dr["SHI_InternalIndirectIncome"]);

            DirectCost_Shipment = Util.CheckForNullDecimal(dr["SHI_Cost"]);
            IndirectCost_Shipment = Util.CheckForNullDecimal(dr["SHI_IndirectCost"]);
            InternalIndirectCost_Shipment = Util.CheckForNullDecimal(dr["SHI_InternalIndirectCost"]);

            // Overwrites the SupplierBillNumbers value Load read and sets the shipment status
            // logs, which only this method writes.
            SupplierBillNumbers = Util.CheckForNullString(dr["SupplierBillNumbers"]);
            ShipmentFirstStatusLog = Util.CheckForNullString(dr["ShipmentFirstStatusLog"]);
            ShipmentLastStatusLog = Util.CheckForNullString(dr["ShipmentLastStatusLog"]);
        }

        /// <summary>
        /// Applies one price-item row. It fills the PIT_ fields and overwrites the eight
        /// PriceItemExtraId values that Load read, leaving every other field as it was. PIT_Code,
        /// PIT_Descr and the eight PIT_ExtraId columns are direct string casts, so the row must
        /// carry non-null values there.
        /// </summary>
        public void LoadPriceItemDetails(DataRow dr)
        {
            // PIT_Id is nullable, while the code and description below are direct casts.
            PIT_Id = Util.CheckForNullableInteger(dr["PIT_Id"]);
            PIT_Code = (string)dr["PIT_Code"];
            PIT_Descr = (string)dr["PIT_Descr"];
            // The three contractor costs are nullable decimals, and the invoice number, date and
            // done flag go through Util helpers.
            PIT_ContractorActualCost = Util.CheckForNullableDecimal(dr["PIT_ContractorActualCost"]);
            PIT_ContractorExpectedCost = Util.CheckForNullableDecimal(dr["PIT_ContractorExpectedCost"]);
            PIT_ContractorCost = Util.CheckForNullableDecimal(dr["PIT_ContractorCost"]);
            PIT_ContractorInvoiceNo = Util.CheckForNullString(dr["PIT_ContractorInvoiceNo"]);
            PIT_ContractorInvoiceDate = Util.CheckForNullableLocalDate(dr["PIT_ContractorInvoiceDate"]);
            PIT_ContractorInvoiceDone = Util.CheckForNullBool(dr["PIT_ContractorInvoiceDone"]);
            PIT_PCC_Id = Util.CheckForNullInteger(dr["PIT_PCC_Id"]);
            PIT_CUR_Id = Util.CheckForNullInteger(dr["PIT_CUR_Id"]);
            // Resource ids of the price item, stored apart from the consignment and shipment
            // resources.
            OFF_Id_PIT_Resource = Util.CheckForNullInteger(dr["OFF_Id_PIT_Resource"]);
            VHC_Id_PIT_Resource = Util.CheckForNullInteger(dr["VHC_Id_PIT_Resource"]);
            EMP_Id_PIT_Resource = Util.CheckForNullInteger(dr["EMP_Id_PIT_Resource"]);
            SCO_Id_PIT_Resource = Util.CheckForNullInteger(dr["SCO_Id_PIT_Resource"]);
            
            // Replaces the values Load read from the PriceItemExtraId columns with this row's
            // PIT_ExtraId values.
            PriceItemExtraId1 = (string)dr["PIT_ExtraId1"];
            PriceItemExtraId2 = (string)dr["PIT_ExtraId2"];
            PriceItemExtraId3 = (string)dr["PIT_ExtraId3"];
            PriceItemExtraId4 = (string)dr["PIT_ExtraId4"];
            PriceItemExtraId5 = (string)dr["PIT_ExtraId5"];
            PriceItemExtraId6 = (string)dr["PIT_ExtraId6"];
            PriceItemExtraId7 = (string)dr["PIT_ExtraId7"];
            PriceItemExtraId8 = (string)dr["PIT_ExtraId8"];
        }

        /// <summary>
        /// Resets only PIT_Id, and sets it to 0 rather than null, so afterwards PIT_Id.HasValue is
        /// true. The other PIT_ fields and the PriceItemExtraId values from LoadPriceItemDetails
        /// keep their values.
        /// </summary>
        public void ClearCopiedPriceItemDetails()
        {
            PIT_Id = 0;
        }
    }
}
