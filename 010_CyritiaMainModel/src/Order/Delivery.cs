/*
 * Holds one order row and its child collections. It fills the scalar columns from an ADO.NET
 * DataRow and, after JSON deserialization, relinks object references between the child
 * collections. The constructor gives each list property an empty list and sets the scalar values
 * that should not start at their CLR defaults. Load overwrites each scalar column it reads and
 * calls SetOriginalValues last. RecreateReferences walks the child lists and points each
 * navigation property at the list entry with the same IdentityId (or, for still-empty address
 * links, the same ADR_Id), so links and list entries become the same objects. It relies on those
 * lists being non-null.
 */
using NodaTime;
using NodaTime.Serialization.JsonNet;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Utility;
using System; 
using System.Collections.Generic; 
using System.Data;
using System.Linq; 
using System.Text.Json.Serialization;
using Cyritia.Main.Model.Specialized;
using static Cyritia.Main.Model.ModelBase;

namespace Cyritia.Main.Model.Order
{
	/// <summary>
	/// OFF_Id and SetOriginalValues, used by Load, are inherited rather than declared here.
	/// Implementing IJsonOnDeserialized lets the deserializer call back once an instance has been
	/// populated, and that callback rebuilds the object links through RecreateReferences.
	/// </summary>
	public class Delivery : OrderModelBase, IJsonOnDeserialized
	{
		/// <summary>
		/// Id has no storage of its own: reading or writing it goes straight to DEL_Id. Code
		/// working through the base class's Id and code using DEL_Id therefore always see one
		/// value, and Load setting DEL_Id also sets Id.
		/// </summary>
		public override int Id { get => DEL_Id; set => DEL_Id = value; }

		/// <summary>
		/// Order number
		/// </summary>
		public int DEL_Id { get; set; }

		public int DEL_DCT_Id { get; set; }

		public int DEL_DIS_Id { get; set; }
		/// <summary>
		/// Is only used for CollectionFreight and ItemPricing orders
		/// </summary>
		public int DEL_DEL_Id_CollectionFreight { get; set; }

		/// <summary>
		/// The copy origin
		/// </summary>
		public int DEL_DEL_Id_CopyReferer { get; set; }
		/// <summary>
		/// If part of a combination order
		/// </summary>
		public int DEL_DEL_Id_Combination { get; set; }

		/// <summary>
		/// If part of a spawned set
		/// </summary>
		public int DEL_DEL_Id_SpawnParent { get; set; }

		/// <summary>
		/// Ids that Load reads with a direct (int) cast, such as this one, need a non-NULL column
		/// of exact int type or the cast throws. Ids read through Util.CheckForNullInteger, such as
		/// DEL_PCO_Id or DEL_TAX_Id, may be NULL in the row even though the property is a plain
		/// int.
		/// </summary>
		public int DEL_STS_Id { get; set; }

		public int DEL_PLI_Id { get; set; }

		public int DEL_PST_Id { get; set; }

		public int DEL_PVT_Id { get; set; }

		public int DEL_PCO_Id { get; set; }

		public int DEL_TAX_Id { get; set; }

		public int DEL_PAY_Id { get; set; }
		/// <summary>
		/// Shippercode id
		/// </summary>
		public int DEL_CUS_Id { get; set; }

		/// <summary>
		/// Sender reference customer id
		/// </summary>
		public int DEL_CUS_Id_Reference { get; set; }


		public int DEL_CUS_Id_EdiImport { get; set; }
		/// <summary>
		/// Responsible Invoice Customer Id - Kreditert av kunde
		/// </summary>
		public int DEL_CRE_Id { get; set; }

		public int DEL_CPR_Id { get; set; }

		public int DEL_APR_Id { get; set; }

		public int DEL_OSC_Id { get; set; }

		public int DEL_REG_Id { get; set; }

		public int DEL_MAS_Id { get; set; }

		public int DEL_CNT_Id { get; set; }

		/// <summary>
		/// Database id of the start address. When StartAddress is still null and this value is
		/// above zero, RecreateReferences finds the address in Addresses by ADR_Id. Load casts this
		/// column directly, so it must not be NULL.
		/// </summary>
		public int DEL_ADR_Id_Start { get; set; }

		/// <summary>
		/// Same role as DEL_ADR_Id_Start, but for EndAddress. RecreateReferences uses it only while
		/// EndAddress is null and the id is above zero. Load requires the column to be non-NULL.
		/// </summary>
		public int DEL_ADR_Id_End { get; set; }

		/// <summary>
		/// Unlike the start and end ids, Load reads the consignor and consignee ids through
		/// Util.CheckForNullInteger, so their columns may be NULL.
		/// </summary>
		public int DEL_ADR_Id_Consignor { get; set; }

		public int DEL_ADR_Id_Consignee { get; set; }

		public int DEL_HUB_Id_CollectionFreight { get; set; }

		/// <summary>
		/// User id of created user
		/// </summary>
		public int DEL_USR_Id_Created { get; set; }

		/// <summary>
		/// User id of the last change of a customer/users <b>own</b> field.
		/// </summary>
		public int DEL_USR_Id_Changed { get; set; }

		public int DEL_POD_Id_Lookup { get; set; }

		public int DEL_TRA_Id { get; set; }

		public int DEL_OCT_Id { get; set; }

		public int DEL_EDT_Id_EdiImport { get; set; }

		public int DEL_TFR_Id { get; set; }

		public int DEL_QUS_Id { get; set; }

		public int DEL_NOS_Id { get; set; }

		public int DEL_POT_Id { get; set; }

		/// <summary>
		/// Indicates if the time-date selection is done.
		/// </summary>
		public bool DEL_DateSelectionDone { get; set; }

		public bool DEL_RoutingDone { get; set; }

		public DateTime? DEL_InfoMessageSent { get; set; }

		public DateTime? DEL_TimeWindowMessageSent { get; set; }

		public DateTime? DEL_ETAMessageSent { get; set; }

		public DateTime? DEL_DateSelectionMessageSent { get; set; }

		/// <summary>
		/// When true, enables the receiver (<see cref="DEL_ADR_Id_End"/>, the receiver address) to select a new date when the order is created.
		/// </summary>
		public bool DEL_EnableDateSelection { get; set; }

		/// <summary>
		/// When this is set to true the receiver (<see cref="DEL_ADR_Id_End"/>, the receiver address) has the option to select 'Leveres uten hjemmelevering'.
		/// </summary>
		public bool DEL_AllowDeliveryNotHome { get; set; }

		public int? DEL_Rating { get; set; }

		/// <summary>
		/// Starts as an empty string in the constructor. Load casts the column straight to string,
		/// so the row must carry a non-NULL value here.
		/// </summary>
		public string DEL_RatingComment { get; set; }

		public DateTime? DEL_RatingDate { get; set; }

		/// <summary>
		/// Date and time when the order was created
		/// </summary>
		public DateTime DEL_CreateDate { get; set; }

		/// <summary>
		/// Date and time when the order was last updated
		/// </summary>
		public DateTime? DEL_ChangedDate { get; set; }
		/// <summary>
		/// NodaTime LocalDate, a date with no time of day. Load converts the column through
		/// Util.CheckForNullLocalDate into this non-nullable property, whereas
		/// DEL_SenderReferenceDate and DEL_ScheduledDate use the nullable variant.
		/// </summary>
		public LocalDate DEL_OrderDate { get; set; }

		/// <summary>
		/// NOT IN USE
		/// </summary>
		public DateTime? DEL_ExportedDate { get; set; }

		/// <summary>
		/// NOT IN USE
		/// </summary>
		public LocalDate? DEL_SenderReferenceDate { get; set; }

		public bool DEL_CollectionFreight { get; set; }

		public int DEL_ExpectedFreights { get; set; }

		public bool DEL_CombinationOrder { get; set; }

		public bool DEL_CreditConsignment { get; set; }

		public bool DEL_Trashed { get; set; }

		public bool DEL_Missed { get; set; }

		public bool DEL_ItemPricing { get; set; }

		/// <summary>
		/// In System.Text.Json, Condition = Never makes this property always written, even when the
		/// options skip default values. The constructor sets it to true. Without the attribute, a
		/// false value could be left out on write and come back as true on read: false → omitted →
		/// new Delivery() → true.
		/// </summary>
		[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
		public bool DEL_ValidOrder { get; set; }

		public bool DEL_ReadyForInvoicing { get; set; }

		public bool DEL_NotToBeInvoiced { get; set; }

		public bool DEL_NotToBeCredited { get; set; }

		/// <summary>
		/// Nullable, so it has three states: true, false, or no value. Load keeps a NULL column as
		/// null through Util.CheckForNullableBool.
		/// </summary>
		public bool? DEL_IncludeInStatistics { get; set; }

		public bool DEL_HideUntilScanned { get; set; }

		public bool DEL_NoTerminalEDI { get; set; }

		public bool DEL_ExcludeFromTimeFailure { get; set; }

		public bool DEL_DirectInvoice { get; set; }

		public bool DEL_ConfirmationSentEmail { get; set; }

		public bool DEL_ConfirmationSentFax { get; set; }

		public bool DEL_NoFuelExtra { get; set; }

		public bool DEL_NoCurrencyExtra { get; set; }

		public bool DEL_NoAutoDispatch { get; set; }

		public bool DEL_NoAutoDispatchPickup { get; set; }

		public bool DEL_NoAutoDispatchDelivery { get; set; }

		public bool DEL_AutoDispatchDirectPickup { get; set; }

		public bool DEL_AutoDispatchDirectDelivery { get; set; }

		public bool DEL_NoSpawn { get; set; }

		public bool DEL_ScheduledTemplate { get; set; }

		public bool DEL_WebTemplate { get; set; }

		public bool DEL_MobileTemplate { get; set; }

		public LocalDate? DEL_ScheduledDate { get; set; }

		public string DEL_ProjectNumber { get; set; }

		public string DEL_GoodsType { get; set; }

		public string DEL_Text { get; set; }

		public string DEL_ExtraText { get; set; }

		public string DEL_SenderInstruction { get; set; }

		public string DEL_ExternalMessage { get; set; }

		/// <summary>
		/// The nullable decimals here and below are read through Util.CheckForNullableDecimal, so a
		/// NULL column stays null instead of becoming 0.
		/// </summary>
		public decimal? DEL_MissedFactor { get; set; }

		public decimal? DEL_ManualPrice { get; set; }

		public decimal? DEL_ManualDiscountFactor { get; set; }

		/// <summary>
		/// Always serialized for the same reason as DEL_ValidOrder. The constructor starts it at 1,
		/// so a stored 0 that was dropped on write would be read back as 1.
		/// </summary>
		[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
		public decimal DEL_OffTimeFactor { get; set; }

		public decimal? DEL_Volume { get; set; }

		public decimal? DEL_Area { get; set; }

		public decimal? DEL_LoadMeter { get; set; }

		public decimal? DEL_Length { get; set; }

		public decimal? DEL_Width { get; set; }

		public decimal? DEL_Weight { get; set; }

		public decimal? DEL_EmissionForecast { get; set; }

		public int? DEL_Packages { get; set; }

		/// <summary>
		/// Each Calculated* property is its own column, next to the property without the prefix.
		/// Load reads both, and nothing in this class derives one from the other.
		/// </summary>
		public decimal? DEL_CalculatedVolume { get; set; }

		public decimal? DEL_CalculatedArea { get; set; }

		public decimal? DEL_CalculatedLoadMeter { get; set; }

		public decimal? DEL_CalculatedLength { get; set; }

		public decimal? DEL_CalculatedWidth { get; set; }

		public decimal? DEL_CalculatedWeight { get; set; }

		public decimal? DEL_CalculatedEmissionForecast { get; set; }

		public int? DEL_CalculatedPackages { get; set; }

		public decimal? DEL_VolumeWeight { get; set; }

		public decimal? DEL_AreaWeight { get; set; }

		public decimal? DEL_LoadMeterWeight { get; set; }

		public decimal? DEL_LengthWeight { get; set; }

		public decimal? DEL_PricingWeight { get; set; }

		public decimal? DEL_TimeMinutes { get; set; }

		public decimal? DEL_CalculatedTimeMinutes { get; set; }

		public decimal? DEL_DistanceKM { get; set; }

		public decimal? DEL_CalculatedDistanceKM { get; set; }

		public decimal? DEL_DrivingTimeMinutes { get; set; }

		public decimal? DEL_CalculatedDrivingTimeMinutes { get; set; }

		/// <summary>
		/// Starts as an empty string. Load casts this column directly, while DEL_LookupId on the
		/// next property goes through Util.CheckForNullString, so only the latter column may be
		/// NULL.
		/// </summary>
		public string DEL_FreightBill { get; set; }

		public string DEL_LookupId { get; set; }

		public string DEL_SenderReference { get; set; }

		public string DEL_ReceiverReference { get; set; }

		public bool DEL_Cod { get; set; }

		public string DEL_CodBankAccountNumber { get; set; }

		public string DEL_CodPaymentReference { get; set; }

		public string DEL_ExternalId { get; set; }

		public string DEL_ExternalSubId { get; set; }

		public decimal? DEL_CodAmount { get; set; }

		public decimal? DEL_CodFreight { get; set; }

		public decimal? DEL_CodFee { get; set; }

		public decimal? DEL_CodTax { get; set; }

		public decimal? DEL_CodTotal { get; set; }

		public decimal? DEL_ExtraDimension1 { get; set; }

		public decimal? DEL_ExtraDimension2 { get; set; }

		public decimal? DEL_ExtraDimension3 { get; set; }

		public decimal? DEL_ExtraDimension4 { get; set; }

		public decimal? DEL_ExtraDimension5 { get; set; }

		public decimal? DEL_CalculatedExtraDimension1 { get; set; }

		public decimal? DEL_CalculatedExtraDimension2 { get; set; }

		public decimal? DEL_CalculatedExtraDimension3 { get; set; }

		public decimal? DEL_CalculatedExtraDimension4 { get; set; }

		public decimal? DEL_CalculatedExtraDimension5 { get; set; }

		public decimal? DEL_ExtraDimension1Weight { get; set; }

		public decimal? DEL_ExtraDimension2Weight { get; set; }

		public decimal? DEL_ExtraDimension3Weight { get; set; }

		public decimal? DEL_ExtraDimension4Weight { get; set; }

		public decimal? DEL_ExtraDimension5Weight { get; set; }

		public bool DEL_SplitTax { get; set; }

		/// <summary>
		/// Always serialized like DEL_ValidOrder. Its constructor value is true, so a false value
		/// must be written out to survive a JSON round trip.
		/// </summary>
		[JsonIgnore(Condition = JsonIgnoreCondition.Never)]
		public bool DEL_ShowPriceDetails { get; set; }

		public bool DEL_ResetOrderDateOnFirstScan { get; set; }

		public bool DEL_ConsolidateOnInScan { get; set; }

		public bool DEL_DoNotExpectPod { get; set; }

		/// <summary>
		/// Not set by the constructor, so it is null on a new instance until Load or
		/// deserialization fills it. Load calls ToString on the column before
		/// Util.CheckForNullString, so a non-string column type such as a Guid arrives as its text
		/// form.
		/// </summary>
		public string DEL_Guid { get; set; }

		/// <summary>
		/// Also left null by the constructor. Load reads it through Util.CheckForNullableString
		/// rather than a direct cast.
		/// </summary>
		public string DEL_OrderExportId { get; set; }

		public string DEL_ExtraId1 { get; set; }

		public string DEL_ExtraId2 { get; set; }

		public string DEL_ExtraId3 { get; set; }

		public string DEL_ExtraId4 { get; set; }

		public string DEL_ExtraId5 { get; set; }

		public bool DEL_ExternalCreditDone { get; set; }

		public decimal? DEL_ExternalCreditPrice { get; set; }

		public decimal? DEL_ExternalCreditCalculatedPrice { get; set; }

		public string DEL_ExternalCreditNumber { get; set; }

		public LocalDate? DEL_ExternalCreditDate { get; set; }

		/// <summary>
		/// Kommentar om avviklingstidsbrudd
		/// </summary>
		public string DEL_TimeFailureComment { get; set; }

		public string DEL_ServiceTimeRemark { get; set; }

		public DateTime? DEL_PromisedDeliveryTime { get; set; }

		/// <summary>
		/// The *ManualChange flags each mirror one flag above and are read from their own columns.
		/// Nothing in this class sets them when the matching flag changes.
		/// </summary>
		public bool DEL_ValidOrderManualChange { get; set; }

		public bool DEL_ReadyForInvoicingManualChange { get; set; }

		public bool DEL_NotToBeInvoicedManualChange { get; set; }

		public bool DEL_NotToBeCreditedManualChange { get; set; }

		public bool DEL_IncludeInStatisticsManualChange { get; set; }

		public bool DEL_HideUntilScannedManualChange { get; set; }

		public bool DEL_ResetOrderDateOnFirstScanManualChange { get; set; }

		public bool DEL_NoTerminalEDIManualChange { get; set; }

		public bool DEL_ConsolidateOnInscanManualChange { get; set; }

		public bool DEL_DoNotExpectPodManualChange { get; set; }

		public bool DEL_ExcludeFromTimeFailureManualChange { get; set; }

		public string DEL_ExternalTransactionId1 { get; set; }

		public string DEL_ExternalTransactionId2 { get; set; }

		public string DEL_TISJobId { get; set; }

		public string DEL_TISState { get; set; }

		public string DEL_TISData { get; set; }

		public string DEL_TemplateName { get; set; }


		/// <summary>
		/// Income, Tax and the *Web date and time strings below are neither set by the constructor
		/// nor read by Load. They stay null unless assigned elsewhere or carried in JSON.
		/// </summary>
		public string Income { get; set; }

		public string Tax { get; set; }

		public string LatestDeliveryDateWeb { get; set; }

		public string EarliestDeliveryDateWeb { get; set; }

		public string LatestPickupDateWeb { get; set; }

		public string EarliestPickupDateWeb { get; set; }

		public string LatestDeliveryTimeWeb { get; set; }

		public string EarliestDeliveryTimeWeb { get; set; }

		public string LatestPickupTimeWeb { get; set; }

		public string EarliestPickupTimeWeb { get; set; }
		//------------------ LISTS ------------------

		public List<Address> Addresses { get; set; }
		/// <summary>
		/// The constructor creates each child list empty. RecreateReferences searches Addresses,
		/// Shipments, Packages, ProofOfDeliveries, Damages, DangerousGoods, DeliveryAttachments,
		/// PriceItems and others by IdentityId. An object referenced from a child must therefore
		/// also sit in its own list, or the link is set to null or left on the old object.
		/// </summary>
		public List<Shipment> Shipments { get; set; }
		public List<ConsignmentChildAddress> ConsignmentChildAddresses { get; set; }
		public List<DeliveryDeliveryOption> DeliveryOptions { get; set; }
		public List<DeliveryCapacity> DeliveryCapacities { get; set; }
		public List<DeliveryCorrection> DeliveryCorrections { get; set; }
		public List<DeliveryDeliveryProduct> DeliveryDeliveryProducts { get; set; }
		public List<DeliveryLooseItemBalance> DeliveryLooseItemBalances { get; set; }
		public List<Package> Packages { get; set; }
		public List<LoadCarrier> LoadCarriers { get; set; }
		public List<ProofOfDelivery> ProofOfDeliveries { get; set; }
		public List<ProofOfDeliveryAttachment> ProofOfDeliveryAttachments { get; set; }
		public List<PriceAddService> PriceAddServices { get; set; }
		public List<PriceExpense> PriceExpenses { get; set; }
		public List<DirectExpense> DirectExpenses { get; set; }
		public List<PriceItem> PriceItems { get; set; }
		public List<NotificationLog> NotificationLog { get; set; }
		public List<NotificationRequest> NotificationRequests { get; set; }
		public List<NotificationRequestSelection> NotificationRequestSelections { get; set; }
		public List<Damage> Damages { get; set; }
		public List<DamageAttachment> DamageAttachments { get; set; }
		public List<DamagePackage> DamagePackages { get; set; }
		public List<GoodsItem> GoodsItems { get; set; }
		public List<DeliveryAttachment> DeliveryAttachments { get; set; }
		public List<ContainerItem> ContainerItems { get; set; }
		public List<FreightBillScan> FreightBillScans { get; set; }
		public List<PackageScan> PackageScans { get; set; }
		public List<HomeDeliveryInformation> HomeDeliveryInformations { get; set; }
		public List<DeliveryInvoiceInformation> DeliveryInvoiceInformations {get;set;}
		public List<DeliverySalaryInformation> DeliverySalaryInformations {get;set;}
		public List<DeliverySupplierBillInformation> DeliverySupplierBillInformations {get;set;}
		public List<DeliveryReceiptInformation> DeliveryReceiptInformations { get; set; }
		public List<DeliveryLog> DeliveryLogs { get; set; }
		public List<ExternalDataLog> ExternalDataLogs { get; set; }
		public List<ResourceCreditingUnit> ResourceCreditingUnits { get; set; }
		public List<Price> Prices { get; set; }
		public List<CorrectionCreditingUnit> CorrectionCreditingUnits { get; set; }
		public List<PackageProofOfDelivery> PackageProofOfDeliveries { get; set; }
		public List<ShipmentExtraResource> ShipmentExtraResources { get; set; }
		public List<ConsignmentInformation> ConsignmentInformations {  get; set; }
		public List<CreditingCorrection> CreditingCorrections { get; set; }
		public List<ExternalCreditData> ExternalCreditDatas { get; set; }
		public List<DeliveryQuery> DeliveryQueries { get; set; }
		public List<QueryReply> QueryReplies { get; set; }
		public List<ConsignmentAddress> ConsignmentAddresses { get; set; }
		public List<DangerousGoods> DangerousGoods { get; set; }
		public List<DangerousGoodsPackage> DangerousGoodsPackages { get; set; }
		public List<DeliveryDimensionLog> DeliveryDimensionLogs { get; set; }
		public List<DeliveryRouteOptimizationLog> DeliveryRouteOptimizationLogs { get; set; }
		public List<DeliveryMergedExternalId> DeliveryMergedExternalIds { get; set; }
		public List<DeliveryExternalField> DeliveryExternalFields { get; set; }
		public List<Lock> Locks { get; set; }
		public List<ShipmentSyncAction> UnhandledShipmentSyncActions { get; set; }
		public List<FerryBooking> FerryBookings { get; set; }

		//------------------ OBJECTS ------------------
		public DeliveryCustomsInformation DeliveryCustomsInformation { get; set; }
		/// <summary>
		/// The single objects from here down are not created by the constructor and stay null until
		/// assigned or deserialized.
		/// </summary>
		public ObjectSchedule Schedule { get; set; }

		public DeliveryScheduledTemplateInformation DeliveryScheduledTemplateInformation { get; set; }
		public DeliveryInternetOrderInformation DeliveryInternetOrderInformation { get; set; }

		/// <summary>
		/// Starts false; nothing in this class changes it.
		/// </summary>
		public bool SavedPricesLoaded { get; set; } = false;
		/// <summary>
		/// RecreateReferences replaces StartAddress and EndAddress with the matching entry of
		/// Addresses.
		/// </summary>
		public Address StartAddress { get; set; }
		public Address EndAddress { get; set; }
		public Address ConsignorAddress { get; set; }
		public Address ConsigneeAddress { get; set; }

        /// <summary>
        /// Creating each list here lets RecreateReferences call ForEach and Find on a fresh
        /// instance without null checks. The scalar values below differ from the CLR defaults.
        /// </summary>
        public Delivery()
        {
			Shipments = new List<Shipment>();
			Addresses = new List<Address>();
			ConsignmentChildAddresses = new List<ConsignmentChildAddress>();
			DeliveryOptions = new List<DeliveryDeliveryOption>();
			DeliveryCapacities = new List<DeliveryCapacity>();
			DeliveryCorrections = new List<DeliveryCorrection>();
			DeliveryDeliveryProducts = new List<DeliveryDeliveryProduct>();
			DeliveryLooseItemBalances = new List<DeliveryLooseItemBalance>();
			Packages = new List<Package>();
			LoadCarriers = new List<LoadCarrier>();
			ProofOfDeliveries = new List<ProofOfDelivery>();
			PriceAddServices = new List<PriceAddService>();
			DirectExpenses = new List<DirectExpense>();
			PriceItems = new List<PriceItem>();
			NotificationLog = new List<NotificationLog>();
			NotificationRequests = new List<NotificationRequest>();
			NotificationRequestSelections = new List<NotificationRequestSelection>();
			Damages = new List<Damage>();
			DamageAttachments = new List<DamageAttachment>();
			DamagePackages = new List<DamagePackage>();
			GoodsItems = new List<GoodsItem>();
			DeliveryAttachments = new List<DeliveryAttachment>();
			ContainerItems = new List<ContainerItem>();
			FreightBillScans = new List<FreightBillScan>();
			PackageScans = new List<PackageScan>();
			DeliveryInvoiceInformations = new List<DeliveryInvoiceInformation>();
			HomeDeliveryInformations = new List<HomeDeliveryInformation>();
			DeliverySalaryInformations = new List<DeliverySalaryInformation>();
			DeliverySupplierBillInformations = new List<DeliverySupplierBillInformation>();
			DeliveryReceiptInformations = new List<DeliveryReceiptInformation>();
			ResourceCreditingUnits = new List<ResourceCreditingUnit>();
			Prices = new List<Price>();
			PackageProofOfDeliveries = new List<PackageProofOfDelivery>();
			ProofOfDeliveryAttachments = new List<ProofOfDeliveryAttachment>();
			ShipmentExtraResources = new List<ShipmentExtraResource>();
			ConsignmentInformations = new List<ConsignmentInformation>();
			DeliveryLogs = new List<DeliveryLog>();
			ExternalDataLogs = new List<ExternalDataLog>();
			CreditingCorrections = new List<CreditingCorrection>();
			CorrectionCreditingUnits = new List<CorrectionCreditingUnit>();
			PriceExpenses = new List<PriceExpense>();
			ExternalCreditDatas = new List<ExternalCreditData>();
			DeliveryQueries = new List<DeliveryQuery>();
			QueryReplies = new List<QueryReply>();
			ConsignmentAddresses = new List<ConsignmentAddress>();
			DangerousGoods = new List<DangerousGoods>();
			DangerousGoodsPackages = new List<DangerousGoodsPackage>();
			DeliveryDimensionLogs = new List<DeliveryDimensionLog>();
			DeliveryRouteOptimizationLogs = new List<DeliveryRouteOptimizationLog>();
			DeliveryMergedExternalIds = new List<DeliveryMergedExternalId>();
			DeliveryExternalFields = new List<DeliveryExternalField>();
			Locks = new List<Lock>();
			UnhandledShipmentSyncActions = new List<ShipmentSyncAction>();
			FerryBookings = new List<FerryBooking>();

			// These three start at non-default values (true, true, 1) and are the properties
			// marked JsonIgnore(Condition = Never). The attribute keeps a false or 0 from being
			// skipped during serialization and then replaced by these defaults.
			DEL_ValidOrder = true;
			DEL_ShowPriceDetails = true;
			DEL_OffTimeFactor = 1;
			// Text columns start as empty strings rather than null. Load later overwrites them, by
			// direct cast or through Util.CheckForNullString.
			DEL_Text = "";
			DEL_ExtraText = "";
			DEL_SenderInstruction = "";
			DEL_ExternalMessage = "";
			DEL_GoodsType = "";
			DEL_ProjectNumber = "";
			DEL_FreightBill = "";
			DEL_LookupId = "";
			DEL_SenderReference = "";
			DEL_ReceiverReference = "";
			DEL_ExtraId1 = "";
			DEL_ExtraId2 = "";
			DEL_ExtraId3 = "";
			DEL_ExtraId4 = "";
			DEL_ExtraId5 = "";
			DEL_CodBankAccountNumber = "";
			DEL_CodPaymentReference = "";
			// Stamped from Time.Now when the object is built. Load replaces it with the stored
			// value, so only an order not loaded from a row keeps this value.
			DEL_CreateDate = Time.Now;
			DEL_ExternalCreditNumber = "";
			DEL_TimeFailureComment = "";
			DEL_ServiceTimeRemark = "";
			DEL_ExternalTransactionId1 = "";
			DEL_ExternalTransactionId2 = "";
			DEL_TISJobId = "";
			DEL_TISState = "";
			DEL_TISData = "";
			DEL_RatingComment = "";
			DEL_ExternalId = "";
			DEL_ExternalSubId = "";
			DEL_TemplateName = "";
		}

        /// <summary>
        /// Reads one row by column name. A direct cast like (int), (bool), (string), (decimal) or
        /// (DateTime) unboxes exactly, so each such column must be non-NULL and of that exact CLR
        /// type, or an InvalidCastException stops the load partway. Columns that may be NULL go
        /// through the Util.CheckFor* helpers. Only scalar columns are read: child lists, Address
        /// objects and the *Web strings keep whatever they held.
        /// </summary>
        public void Load(DataRow dr)
		{
			// OFF_Id is inherited from the base class but filled from the same row.
			OFF_Id = (int)dr["OFF_Id"];
			DEL_Id = (int)dr["DEL_Id"];
			DEL_DCT_Id = (int)dr["DEL_DCT_Id"];
			DEL_DIS_Id = (int)dr["DEL_DIS_Id"];
			DEL_DEL_Id_CollectionFreight = Util.CheckForNullInteger(dr["DEL_DEL_Id_CollectionFreight"]);
			DEL_DEL_Id_CopyReferer = Util.CheckForNullInteger(dr["DEL_DEL_Id_CopyReferer"]);
			DEL_DEL_Id_Combination = Util.CheckForNullInteger(dr["DEL_DEL_Id_Combination"]);
			DEL_DEL_Id_SpawnParent = Util.CheckForNullInteger(dr["DEL_DEL_Id_SpawnParent"]);
			DEL_STS_Id = (int)dr["DEL_STS_Id"];
			DEL_PLI_Id = (int)dr["DEL_PLI_Id"];
			DEL_PST_Id = (int)dr["DEL_PST_Id"];
			DEL_PVT_Id = (int)dr["DEL_PVT_Id"];
			DEL_PCO_Id = Util.CheckForNullInteger(dr["DEL_PCO_Id"]);
			DEL_TAX_Id = Util.CheckForNullInteger(dr["DEL_TAX_Id"]);
			DEL_PAY_Id = (int)dr["DEL_PAY_Id"];
			DEL_CUS_Id = (int)dr["DEL_CUS_Id"];
			DEL_CUS_Id_Reference = Util.CheckForNullInteger(dr["DEL_CUS_Id_Reference"]);
			DEL_CUS_Id_EdiImport = Util.CheckForNullInteger(dr["DEL_CUS_Id_EdiImport"]);
			DEL_CRE_Id = Util.CheckForNullInteger(dr["DEL_CRE_Id"]);
			DEL_CPR_Id = Util.CheckForNullInteger(dr["DEL_CPR_Id"]);
			DEL_APR_Id = Util.CheckForNullInteger(dr["DEL_APR_Id"]);
			DEL_OSC_Id = Util.CheckForNullInteger(dr["DEL_OSC_Id"]);
			DEL_REG_Id = Util.CheckForNullInteger(dr["DEL_REG_Id"]);
			DEL_MAS_Id = Util.CheckForNullInteger(dr["DEL_MAS_Id"]);
			DEL_CNT_Id = Util.CheckForNullInteger(dr["DEL_CNT_Id"]);
			DEL_ADR_Id_Start = (int)dr["DEL_ADR_Id_Start"];
			DEL_ADR_Id_End = (int)dr["DEL_ADR_Id_End"];
			DEL_ADR_Id_Consignor = Util.CheckForNullInteger(dr["DEL_ADR_Id_Consignor"]);
			DEL_ADR_Id_Consignee = Util.CheckForNullInteger(dr["DEL_ADR_Id_Consignee"]);
			DEL_HUB_Id_CollectionFreight = Util.CheckForNullInteger(dr["DEL_HUB_Id_CollectionFreight"]);
			DEL_USR_Id_Created = (int)dr["DEL_USR_Id_Created"];
			DEL_USR_Id_Changed = Util.CheckForNullInteger(dr["DEL_USR_Id_Changed"]);
			DEL_POD_Id_Lookup = Util.CheckForNullInteger(dr["DEL_POD_Id_Lookup"]);
			DEL_TRA_Id = Util.CheckForNullInteger(dr["DEL_TRA_Id"]);
			DEL_OCT_Id = Util.CheckForNullInteger(dr["DEL_OCT_Id"]);
			DEL_EDT_Id_EdiImport = Util.CheckForNullInteger(dr["DEL_EDT_Id_EdiImport"]);
			DEL_TFR_Id = Util.CheckForNullInteger(dr["DEL_TFR_Id"]);
			DEL_QUS_Id = Util.CheckForNullInteger(dr["DEL_QUS_Id"]);
			DEL_NOS_Id = Util.CheckForNullInteger(dr["DEL_NOS_Id"]);
			DEL_POT_Id = Util.CheckForNullInteger(dr["DEL_POT_Id"]);
			DEL_DateSelectionDone = (bool)dr["DEL_DateSelectionDone"];
			DEL_EnableDateSelection = (bool)dr["DEL_EnableDateSelection"];
			DEL_AllowDeliveryNotHome = (bool)dr["DEL_AllowDeliveryNotHome"];
			DEL_RoutingDone = (bool)dr["DEL_RoutingDone"];
			DEL_InfoMessageSent = Util.CheckForNullableDate(dr["DEL_InfoMessageSent"]);
			DEL_TimeWindowMessageSent = Util.CheckForNullableDate(dr["DEL_TimeWindowMessageSent"]);
			DEL_ETAMessageSent = Util.CheckForNullableDate(dr["DEL_ETAMessageSent"]);
			DEL_DateSelectionMessageSent = Util.CheckForNullableDate(dr["DEL_DateSelectionMessageSent"]);
			// Read into int? through CheckForNullableInteger, so a missing rating stays null
			// rather than a number.
			DEL_Rating = Util.CheckForNullableInteger(dr["DEL_Rating"]);
			DEL_RatingComment = (string)dr["DEL_RatingComment"];
			DEL_RatingDate = Util.CheckForNullableDate(dr["DEL_RatingDate"]);
			DEL_CreateDate = (DateTime)dr["DEL_CreateDate"];
			DEL_ChangedDate = Util.CheckForNullableDate(dr["DEL_ChangedDate"]);
			DEL_OrderDate = Util.CheckForNullLocalDate(dr["DEL_OrderDate"]);
			DEL_ExportedDate = Util.CheckForNullableDate(dr["DEL_ExportedDate"]);
			DEL_SenderReferenceDate = Util.CheckForNullableLocalDate(dr["DEL_SenderReferenceDate"]);
			DEL_CollectionFreight = (bool)dr["DEL_CollectionFreight"];
			DEL_ExpectedFreights = (int)dr["DEL_ExpectedFreights"];
			DEL_CombinationOrder = (bool)dr["DEL_CombinationOrder"];
			DEL_CreditConsignment = (bool)dr["DEL_CreditConsignment"];
			DEL_Trashed = (bool)dr["DEL_Trashed"];
			DEL_Missed = (bool)dr["DEL_Missed"];
			DEL_ItemPricing = (bool)dr["DEL_ItemPricing"];
			DEL_ValidOrder = (bool)dr["DEL_ValidOrder"];
			DEL_ReadyForInvoicing = (bool)dr["DEL_ReadyForInvoicing"];
			DEL_NotToBeInvoiced = (bool)dr["DEL_NotToBeInvoiced"];
			DEL_NotToBeCredited = (bool)dr["DEL_NotToBeCredited"];
			// Kept nullable: a NULL column becomes null, not false.
			DEL_IncludeInStatistics = Util.CheckForNullableBool(dr["DEL_IncludeInStatistics"]);
			DEL_HideUntilScanned = (bool)dr["DEL_HideUntilScanned"];
			DEL_NoTerminalEDI = (bool)dr["DEL_NoTerminalEDI"];
			DEL_ExcludeFromTimeFailure = (bool)dr["DEL_ExcludeFromTimeFailure"];
			DEL_DirectInvoice = (bool)dr["DEL_DirectInvoice"];
			DEL_ConfirmationSentEmail = (bool)dr["DEL_ConfirmationSentEmail"];
			DEL_ConfirmationSentFax = (bool)dr["DEL_ConfirmationSentFax"];
			DEL_NoFuelExtra = (bool)dr["DEL_NoFuelExtra"];
			DEL_NoCurrencyExtra = (bool)dr["DEL_NoCurrencyExtra"];
			DEL_NoAutoDispatch = (bool)dr["DEL_NoAutoDispatch"];
			DEL_NoAutoDispatchPickup = (bool)dr["DEL_NoAutoDispatchPickup"];
			DEL_NoAutoDispatchDelivery = (bool)dr["DEL_NoAutoDispatchDelivery"];
			DEL_AutoDispatchDirectPickup = (bool)dr["DEL_AutoDispatchDirectPickup"];
			DEL_AutoDispatchDirectDelivery = (bool)dr["DEL_AutoDispatchDirectDelivery"];
			DEL_NoSpawn = (bool)dr["DEL_NoSpawn"];
			DEL_ScheduledTemplate = (bool)dr["DEL_ScheduledTemplate"];
			DEL_WebTemplate = (bool)dr["DEL_WebTemplate"];
			DEL_MobileTemplate = (bool)dr["DEL_MobileTemplate"];
			DEL_ScheduledDate = Util.CheckForNullableLocalDate(dr["DEL_ScheduledDate"]);
			DEL_ProjectNumber = (string)dr["DEL_ProjectNumber"];
			DEL_GoodsType = (string)dr["DEL_GoodsType"];
			DEL_Text = (string)dr["DEL_Text"];
			DEL_ExtraText = (string)dr["DEL_ExtraText"];
			DEL_SenderInstruction = (string)dr["DEL_SenderInstruction"];
			DEL_ExternalMessage = (string)dr["DEL_ExternalMessage"];
			DEL_MissedFactor = Util.CheckForNullableDecimal(dr["DEL_MissedFactor"]);
			DEL_ManualPrice = Util.CheckForNullableDecimal(dr["DEL_ManualPrice"]);
			DEL_ManualDiscountFactor = Util.CheckForNullableDecimal(dr["DEL_ManualDiscountFactor"]);
			DEL_OffTimeFactor = (decimal)dr["DEL_OffTimeFactor"];
			DEL_Volume = Util.CheckForNullableDecimal(dr["DEL_Volume"]);
			DEL_Area = Util.CheckForNullableDecimal(dr["DEL_Area"]);
			DEL_LoadMeter = Util.CheckForNullableDecimal(dr["DEL_LoadMeter"]);
			DEL_Length = Util.CheckForNullableDecimal(dr["DEL_Length"]);
			DEL_Width = Util.CheckForNullableDecimal(dr["DEL_Width"]);
			DEL_Weight = Util.CheckForNullableDecimal(dr["DEL_Weight"]);
			DEL_EmissionForecast = Util.CheckForNullableDecimal(dr["DEL_EmissionForecast"]);
			DEL_Packages = Util.CheckForNullableInteger(dr["DEL_Packages"]);
			DEL_CalculatedVolume = Util.CheckForNullableDecimal(dr["DEL_CalculatedVolume"]);
			DEL_CalculatedArea = Util.CheckForNullableDecimal(dr["DEL_CalculatedArea"]);
			DEL_CalculatedLoadMeter = Util.CheckForNullableDecimal(dr["DEL_CalculatedLoadMeter"]);
			DEL_CalculatedLength = Util.CheckForNullableDecimal(dr["DEL_CalculatedLength"]);
			DEL_CalculatedWidth = Util.CheckForNullableDecimal(dr["DEL_CalculatedWidth"]);
			DEL_CalculatedWeight = Util.CheckForNullableDecimal(dr["DEL_CalculatedWeight"]);
			DEL_CalculatedEmissionForecast = Util.CheckForNullableDecimal(dr["DEL_CalculatedEmissionForecast"]);
			DEL_CalculatedPackages = Util.CheckForNullableInteger(dr["DEL_CalculatedPackages"]);
			DEL_VolumeWeight = Util.CheckForNullableDecimal(dr["DEL_VolumeWeight"]);
			DEL_AreaWeight = Util.CheckForNullableDecimal(dr["DEL_AreaWeight"]);
			DEL_LoadMeterWeight = Util.CheckForNullableDecimal(dr["DEL_LoadMeterWeight"]);
			DEL_LengthWeight = Util.CheckForNullableDecimal(dr["DEL_LengthWeight"]);
			DEL_PricingWeight = Util.CheckForNullableDecimal(dr["DEL_PricingWeight"]);
			DEL_TimeMinutes = Util.CheckForNullableDecimal(dr["DEL_TimeMinutes"]);
			DEL_CalculatedTimeMinutes = Util.CheckForNullableDecimal(dr["DEL_CalculatedTimeMinutes"]);
			DEL_DistanceKM = Util.CheckForNullableDecimal(dr["DEL_DistanceKM"]);
			DEL_CalculatedDistanceKM = Util.CheckForNullableDecimal(dr["DEL_CalculatedDistanceKM"]);
			DEL_DrivingTimeMinutes = Util.CheckForNullableDecimal(dr["DEL_DrivingTimeMinutes"]);
			DEL_CalculatedDrivingTimeMinutes = Util.CheckForNullableDecimal(dr["DEL_CalculatedDrivingTimeMinutes"]);
			DEL_FreightBill = (string)dr["DEL_FreightBill"];
			DEL_LookupId = Util.CheckForNullString(dr["DEL_LookupId"]);
			DEL_SenderReference = (string)dr["DEL_SenderReference"];
			DEL_ReceiverReference = (string)dr["DEL_ReceiverReference"];
			DEL_Cod = (bool)dr["DEL_Cod"];
			DEL_CodBankAccountNumber = Util.CheckForNullString(dr["DEL_CodBankAccountNumber"]);
			DEL_CodPaymentReference = Util.CheckForNullString(dr["DEL_CodPaymentReference"]);
			DEL_ExternalId = Util.CheckForNullString(dr["DEL_ExternalId"]);
			DEL_ExternalSubId = Util.CheckForNullString(dr["DEL_ExternalSubId"]);
			DEL_CodAmount = Util.CheckForNullableDecimal(dr["DEL_CodAmount"]);
			DEL_CodFreight = Util.CheckForNullableDecimal(dr["DEL_CodFreight"]);
			DEL_CodFee = Util.CheckForNullableDecimal(dr["DEL_CodFee"]);
			DEL_CodTax = Util.CheckForNullableDecimal(dr["DEL_CodTax"]);
			DEL_CodTotal = Util.CheckForNullableDecimal(dr["DEL_CodTotal"]);
			DEL_ExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension1"]);
			DEL_ExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension2"]);
			DEL_ExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension3"]);
			DEL_ExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension4"]);
			DEL_ExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension5"]);
			DEL_CalculatedExtraDimension1 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension1"]);
			DEL_CalculatedExtraDimension2 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension2"]);
			DEL_CalculatedExtraDimension3 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension3"]);
			DEL_CalculatedExtraDimension4 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension4"]);
			DEL_CalculatedExtraDimension5 = Util.CheckForNullableDecimal(dr["DEL_CalculatedExtraDimension5"]);
			DEL_ExtraDimension1Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension1Weight"]);
			DEL_ExtraDimension2Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension2Weight"]);
			DEL_ExtraDimension3Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension3Weight"]);
			DEL_ExtraDimension4Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension4Weight"]);
			DEL_ExtraDimension5Weight = Util.CheckForNullableDecimal(dr["DEL_ExtraDimension5Weight"]);
			DEL_SplitTax = (bool)dr["DEL_SplitTax"];
			DEL_ShowPriceDetails = (bool)dr["DEL_ShowPriceDetails"];
			DEL_ResetOrderDateOnFirstScan = (bool)dr["DEL_ResetOrderDateOnFirstScan"];
			DEL_ConsolidateOnInScan = (bool)dr["DEL_ConsolidateOnInScan"];
			DEL_DoNotExpectPod = (bool)dr["DEL_DoNotExpectPod"];
			// ToString turns the column value into text first, so CheckForNullString here receives
			// a string, not the raw column object.
			DEL_Guid = Util.CheckForNullString(dr["DEL_Guid"].ToString());
			DEL_OrderExportId = Util.CheckForNullableString(dr["DEL_OrderExportId"]);
			DEL_ExtraId1 = (string)dr["DEL_ExtraId1"];
			DEL_ExtraId2 = (string)dr["DEL_ExtraId2"];
			DEL_ExtraId3 = (string)dr["DEL_ExtraId3"];
			DEL_ExtraId4 = (string)dr["DEL_ExtraId4"];
			DEL_ExtraId5 = (string)dr["DEL_ExtraId5"];
			DEL_ExternalCreditDone = (bool)dr["DEL_ExternalCreditDone"];
			DEL_ExternalCreditPrice = Util.CheckForNullableDecimal(dr["DEL_ExternalCreditPrice"]);
			DEL_ExternalCreditCalculatedPrice = Util.CheckForNullableDecimal(dr["DEL_ExternalCreditCalculatedPrice"]);
			DEL_ExternalCreditNumber = (string)dr["DEL_ExternalCreditNumber"];
			DEL_ExternalCreditDate = Util.CheckForNullableLocalDate(dr["DEL_ExternalCreditDate"]);
			DEL_TimeFailureComment = (string)dr["DEL_TimeFailureComment"];
			DEL_ServiceTimeRemark = (string)dr["DEL_ServiceTimeRemark"];
			DEL_PromisedDeliveryTime = Util.CheckForNullableDate(dr["DEL_PromisedDeliveryTime"]);
			DEL_ValidOrderManualChange = (bool)dr["DEL_ValidOrderManualChange"];
			DEL_ReadyForInvoicingManualChange = (bool)dr["DEL_ReadyForInvoicingManualChange"];
			DEL_NotToBeInvoicedManualChange = (bool)dr["DEL_NotToBeInvoicedManualChange"];
			DEL_NotToBeCreditedManualChange = (bool)dr["DEL_NotToBeCreditedManualChange"];
			// Unlike its sibling *ManualChange columns, which are cast directly, this one goes
			// through Util.CheckForNullBool. Only this column may be NULL, even though the
			// property is a plain bool.
			DEL_IncludeInStatisticsManualChange = Util.CheckForNullBool(dr["DEL_IncludeInStatisticsManualChange"]);
			DEL_HideUntilScannedManualChange = (bool)dr["DEL_HideUntilScannedManualChange"];
			DEL_ResetOrderDateOnFirstScanManualChange = (bool)dr["DEL_ResetOrderDateOnFirstScanManualChange"];
			DEL_NoTerminalEDIManualChange = (bool)dr["DEL_NoTerminalEDIManualChange"];
			DEL_ConsolidateOnInscanManualChange = (bool)dr["DEL_ConsolidateOnInscanManualChange"];
			DEL_DoNotExpectPodManualChange = (bool)dr["DEL_DoNotExpectPodManualChange"];
			DEL_ExcludeFromTimeFailureManualChange = (bool)dr["DEL_ExcludeFromTimeFailureManualChange"];
			DEL_ExternalTransactionId1 = (string)dr["DEL_ExternalTransactionId1"];
			DEL_ExternalTransactionId2 = (string)dr["DEL_ExternalTransactionId2"];
			DEL_TISJobId = (string)dr["DEL_TISJobId"];
			DEL_TISState = (string)dr["DEL_TISState"];
			DEL_TISData = (string)dr["DEL_TISData"];
			DEL_TemplateName = (string)dr["DEL_TemplateName"];

			// Runs only after every column has been assigned, so whatever it reads from this
			// object sees the loaded row rather than constructor defaults. Moving a column read
			// below this call would leave that column out of what it sees.
			SetOriginalValues<Delivery>();
		}

		/// <summary>
		/// Explicit interface implementation, so it can only be called through IJsonOnDeserialized.
		/// Other code calls RecreateReferences directly.
		/// </summary>
		void IJsonOnDeserialized.OnDeserialized()
		{
			// Rebuilds the links right after the object has been filled, so a deserialized order
			// has consistent references before any caller uses it.
			RecreateReferences();
		}

        /// <summary>
        /// Walks the child lists and resets each navigation property to the list entry with the
        /// same IdentityId. Address links that are still empty are resolved by database id instead.
        /// Unmatched links follow one of two rules: those written with ?? keep their current
        /// object, and the others become null. No list entries are replaced, except each
        /// LoadCarrier's Packages list, so links set in one step stay valid whatever the order of
        /// steps.
        /// </summary>
        public void RecreateReferences()
        {
			// Local alias for this, captured by all the lambdas below.
			var del = this;
			// Two cases. If StartAddress is null and DEL_ADR_Id_Start is positive, it is looked up
			// by database ADR_Id and becomes null when no address matches. If StartAddress is set,
			// it is swapped for the entry with its IdentityId and kept when none matches. Example:
			// StartAddress null, DEL_ADR_Id_Start = 42 → the Addresses entry with ADR_Id 42. With
			// an id of 0 or less, a null StartAddress stays null.
			if (del.StartAddress == null && del.DEL_ADR_Id_Start > 0)
				del.StartAddress = del.Addresses.Find(x => x.ADR_Id == del.DEL_ADR_Id_Start);
			else if (del.StartAddress != null)
				del.StartAddress = del.Addresses.Find(x => x.IdentityId == del.StartAddress.IdentityId) ?? del.StartAddress;

			// Same two cases as StartAddress, driven by EndAddress and DEL_ADR_Id_End.
			if (del.EndAddress == null && del.DEL_ADR_Id_End > 0)
				del.EndAddress = del.Addresses.Find(x => x.ADR_Id == del.DEL_ADR_Id_End);
			else if (del.EndAddress != null)
				del.EndAddress = del.Addresses.Find(x => x.IdentityId == del.EndAddress.IdentityId) ?? del.EndAddress;

			// Each shipment's AddressFrom and AddressTo follow the same two cases, using
			// SHI_ADR_Id_From and SHI_ADR_Id_To as the database ids.
			del.Shipments.ForEach(shi =>
			{
				if (shi.AddressFrom == null && shi.SHI_ADR_Id_From > 0)
					shi.AddressFrom = del.Addresses.Find(x => x.ADR_Id == shi.SHI_ADR_Id_From);
				else if (shi.AddressFrom != null)
					shi.AddressFrom = del.Addresses.Find(x => x.IdentityId == shi.AddressFrom.IdentityId) ?? shi.AddressFrom;

				if (shi.AddressTo == null && shi.SHI_ADR_Id_To > 0)
					shi.AddressTo = del.Addresses.Find(x => x.ADR_Id == shi.SHI_ADR_Id_To);
				else if (shi.AddressTo != null)
					shi.AddressTo = del.Addresses.Find(x => x.IdentityId == shi.AddressTo.IdentityId) ?? shi.AddressTo;
			});
			// No fallback here: if no shipment has the same IdentityId, or the resource has no
			// Shipment, its Shipment becomes null. The links below follow this rule, except those
			// written with ??.
			del.ShipmentExtraResources.ForEach(ser => ser.Shipment = del.Shipments.Find(x => x.IdentityId == ser.Shipment?.IdentityId));
			// Entries whose SaveAction is Delete are skipped and keep their current Address. Every
			// other entry is relinked to Addresses by IdentityId, or set to null when there is no
			// match.
			del.ConsignmentAddresses.Where(c => c.SaveAction != SaveActions.Delete).ToList().ForEach(car => car.Address = del.Addresses.Find(x => x.IdentityId == car.Address?.IdentityId));
			// A lock's Address becomes the Addresses entry with its IdentityId, or null.
			del.Locks.ForEach(loc => loc.Address = del.Addresses.Find(x => x.IdentityId == loc.Address?.IdentityId));
			// Both ends of each package–proof-of-delivery pair are relinked, each becoming null
			// when unmatched.
			del.PackageProofOfDeliveries.ForEach(ppd =>
			{
				ppd.Package = del.Packages.Find(x => x.IdentityId == ppd.Package?.IdentityId);
				ppd.ProofOfDelivery = del.ProofOfDeliveries.Find(x => x.IdentityId == ppd.ProofOfDelivery?.IdentityId);
			});
			// The proof of delivery becomes null when unmatched. The attachment keeps its old
			// object. The x?. check lets DeliveryAttachments contain null entries without
			// throwing.
			del.ProofOfDeliveryAttachments.ForEach(pda =>
			{
				pda.ProofOfDelivery = del.ProofOfDeliveries.Find(x => x.IdentityId == pda.ProofOfDelivery?.IdentityId);
				pda.Attachment = del.DeliveryAttachments.Find(x => x?.IdentityId == pda.Attachment?.IdentityId) ?? pda.Attachment;
			});
			// Both ends of each damage–package pair are relinked to Packages and Damages, each
			// becoming null when unmatched.
			del.DamagePackages.ForEach(dap =>
			{
				dap.Package = del.Packages.Find(x => x.IdentityId == dap.Package?.IdentityId);
				dap.Damage = del.Damages.Find(x => x.IdentityId == dap.Damage?.IdentityId);
			});
			// Both ends of each dangerous-goods–package pair are relinked, each becoming null when
			// unmatched.
			del.DangerousGoodsPackages.ForEach(dgp =>
			{
				dgp.Package = del.Packages.Find(x => x.IdentityId == dgp.Package?.IdentityId);
				dgp.DangerousGoods = del.DangerousGoods.Find(x => x.IdentityId == dgp.DangerousGoods?.IdentityId);
			});
			// Goods items here, and package scans on the next line, point at the Packages entry
			// with the same IdentityId, or at null.
			del.GoodsItems.ForEach(goi => goi.Package = del.Packages.Find(x => x.IdentityId == goi.Package?.IdentityId));
			del.PackageScans.ForEach(psc => psc.Package = del.Packages.Find(x => x.IdentityId == psc.Package?.IdentityId));
			// Each load carrier's Packages is rebuilt as a new list of the packages whose
			// IdentityId equals that of a package the carrier already held. Any list it held
			// before is replaced.
			del.LoadCarriers.ForEach(lca => lca.Packages = del.Packages.Where(x => lca.Packages?.Any(p => p?.IdentityId == x.IdentityId) == true).ToList());
			// Same rules as for proof-of-delivery attachments: Damage becomes null when unmatched,
			// and Attachment keeps its old object.
			del.DamageAttachments.ForEach(daa =>
			{
				daa.Damage = del.Damages.Find(x => x.IdentityId == daa.Damage?.IdentityId);
				daa.Attachment = del.DeliveryAttachments.Find(x => x?.IdentityId == daa.Attachment?.IdentityId) ?? daa.Attachment;
			});
			// Null entries in ResourceCreditingUnits are skipped. Each of the four links on a unit
			// becomes null when its list holds no entry with the same IdentityId.
			del.ResourceCreditingUnits.Where(x => x != null).ToList().ForEach(rcu =>
			{
				rcu.Shipment = del.Shipments.Find(x => x.IdentityId == rcu.Shipment?.IdentityId);
				rcu.PriceAddService = del.PriceAddServices.Find(x => x.IdentityId == rcu.PriceAddService?.IdentityId);
				rcu.PriceItem = del.PriceItems.Find(x => x.IdentityId == rcu.PriceItem?.IdentityId);
				rcu.Address = del.Addresses.Find(x => x.IdentityId == rcu.Address?.IdentityId);
			});
			// A price item's Shipment becomes null when unmatched, but its ResourceCreditingUnit
			// keeps the old object. The x?. check tolerates the null entries that the previous
			// step skipped.
			del.PriceItems.ForEach(pit =>
			{
				pit.Shipment = del.Shipments.Find(x => x.IdentityId == pit.Shipment?.IdentityId);
				pit.ResourceCreditingUnit = del.ResourceCreditingUnits.Find(x => x?.IdentityId == pit.ResourceCreditingUnit?.IdentityId) ?? pit.ResourceCreditingUnit;
			});
			// Relinks up to eight references on each price. DeliveryProduct is searched in
			// DeliveryDeliveryProducts. Only ResourceCreditingUnit falls back to its current
			// object; every other link becomes null when unmatched.
			del.Prices.ForEach(pri =>
			{
				pri.Address = del.Addresses.Find(x => x.IdentityId == pri.Address?.IdentityId);
				pri.Shipment = del.Shipments.Find(x => x.IdentityId == pri.Shipment?.IdentityId);
				pri.AddService = del.PriceAddServices.Find(x => x.IdentityId == pri.AddService?.IdentityId);
				pri.Expense = del.PriceExpenses.Find(x => x.IdentityId == pri.Expense?.IdentityId);
				pri.DirectExpense = del.DirectExpenses.Find(x => x.IdentityId == pri.DirectExpense?.IdentityId);
				pri.PriceItem = del.PriceItems.Find(x => x.IdentityId == pri.PriceItem?.IdentityId);
				pri.DeliveryProduct = del.DeliveryDeliveryProducts.Find(x => x.IdentityId == pri.DeliveryProduct?.IdentityId);
				pri.ResourceCreditingUnit = del.ResourceCreditingUnits.Find(x => x?.IdentityId == pri.ResourceCreditingUnit?.IdentityId) ?? pri.ResourceCreditingUnit;
			});
			// A field's Shipment and Package are relinked, each becoming null when unmatched.
			del.DeliveryExternalFields.ForEach(def =>
			{
				def.Shipment = del.Shipments.Find(x => x.IdentityId == def.Shipment?.IdentityId);
				def.Package = del.Packages.Find(x => x.IdentityId == def.Package?.IdentityId);
			});
			// Selections point at the NotificationRequests entry with the same IdentityId, or at
			// null.
			del.NotificationRequestSelections.ForEach(nrs => nrs.NotificationRequest = del.NotificationRequests.Find(x => x.IdentityId == nrs.NotificationRequest?.IdentityId));
			// Runs after ResourceCreditingUnits and Prices have already been pointed at
			// PriceAddServices entries. Those are the same objects, so setting Shipment here is
			// still seen through those links.
			del.PriceAddServices.ForEach(pas => pas.Shipment = del.Shipments.Find(x => x.IdentityId == pas.Shipment?.IdentityId));
		}
	}
}
