/*
 * Describes a cached office record as a read-only contract: every property has only a getter, so a
 * caller cannot change an office's settings through this interface. Almost every member starts
 * with OFF_; the exceptions are Country, Currency, Key, SYS_Guid and the three methods. Values are
 * typed as text, flags, integers, decimals, NodaTime dates and times, Guids and raw image bytes.
 * Several members whose names end in _Id use dedicated model types instead of int. At the end,
 * GetAll and GetSingle return whole DataSets from an ICache, and Load takes one DataRow; the
 * interface itself does not chain these calls.
 */
using System;
using System.Data;
using NodaTime;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems;

/// <summary>
/// Extends ICacheItemInterface rather than the generic ICacheItem&lt;T&gt; that ISelectableHub and
/// ISelectableSystemData use, and declares its own GetAll, GetSingle and Load.
/// </summary>
public interface IOffice : ICacheItemInterface
{
    /// <summary>
    /// Country and Currency return objects rather than integers. The interface also carries integer
    /// properties such as OFF_COU_Id and OFF_CUR_Id, and declares nothing that keeps the two forms
    /// in step.
    /// </summary>
    public Country Country { get; }
    public Currency Currency { get; }
    public string Key { get; }
    /// <summary>
    /// decimal keeps base-10 amounts exact, so a difference of 0.10 compares equal to 0.10 without
    /// the rounding drift a double would add.
    /// </summary>
    public decimal OFF_AcceptedPaymentDifference { get; }
    public bool OFF_AccountingUseOrderRegion { get; }
    public bool OFF_AccountingOutputMonthFromOrderDate { get; }
    public bool OFF_AccountingOutputMonthFromConsignment { get; }
    public bool OFF_AccountingOutputFreightbillFromConsignment { get; }
    public string OFF_AccountNoBG { get; }
    public string OFF_AccountNoPG { get; }
    /// <summary>
    /// This member and those typed ACT_, CAC_, GIP_, IMO_, INU_ and MRT_ return model types, while
    /// the remaining _Id members are plain int.
    /// </summary>
    public ACM_AutoDispatchCostCalculationMethod OFF_ACM_Id { get; }
    public ACT_AddressChainTimeSetting OFF_ACT_Id { get; }
    /// <summary>
    /// Because this is int?, null is a separate state from 0. Check HasValue before reading Value,
    /// since reading Value on null throws InvalidOperationException.
    /// </summary>
    public int? OFF_AddPaymentDaysLateAllow { get; }
    public string OFF_AddrLine1Inv { get; }
    public string OFF_AddrLine2Inv { get; }
    public string OFF_AddrLine3Inv { get; }
    public int OFF_ADS_Id { get; }
    public int OFF_ADS_Id_EditorForms { get; }
    public bool OFF_AllowAutomaticMultiRouting { get; }
    public bool OFF_AllowPackageChangeInvoiceClosed { get; }
    public bool OFF_AllowToRecalculateETAAutomatically { get; }
    public bool OFF_AllowToRecalculateRouteAutomatically { get; }
    public bool OFF_AlwaysUpdateScanStatus { get; }
    public int OFF_ARG_Id { get; }
    public int OFF_ASC_Id { get; }
    public int OFF_AutoDispatchDepth { get; }
    public bool OFF_AutoDispatchExistingOrdersOnServiceChanged { get; }
    public int OFF_AutoDispatchRouteInstanceDays { get; }
    public int OFF_BAA_Id_AutomaticPayment { get; }
    /// <summary>
    /// Image bytes come back as byte[], a type that allows both null and zero-length arrays, so a
    /// reader should handle both before decoding.
    /// </summary>
    public byte[] OFF_BackgroundInternetImage { get; }
    public bool OFF_BalanceSharingFactorsUsingDistance { get; }
    public string OFF_BankDetailsInv { get; }
    public int OFF_BAT_Id_AutomaticPayment { get; }
    public int OFF_BAT_Id_NegativeSupplierBills { get; }
    public string OFF_BIC { get; }
    public bool OFF_BlockDeliveryScanningWrongShipment { get; }
    public string OFF_BoardLocation { get; }
    public CAC_CommissionAccountingType OFF_CAC_Id { get; }
    public int OFF_CEG_Id { get; }
    public bool OFF_CheckCreditForPayers { get; }
    public bool OFF_CheckReadyForInvoicingPendingChanges { get; }
    public int OFF_CII_Id { get; }
    public string OFF_CityInv { get; }
    public int OFF_CNT_Id { get; }
    public string OFF_Code { get; }
    public string OFF_CompanyInv { get; }
    public bool OFF_ConsignmentChildrenCostAccounting { get; }
    public bool OFF_ConsolidateOnInScan { get; }
    public bool OFF_ConstructionCompany { get; }
    public string OFF_ContactEmailInv { get; }
    public string OFF_ContactFaxInv { get; }
    public string OFF_ContactPhoneInv { get; }
    public string OFF_ContactUrlInv { get; }
    public int OFF_COU_Id { get; }
    public bool OFF_CreatePriceItemsAutoPricing { get; }
    public int OFF_CUC_Id { get; }
    public int OFF_CUR_Id { get; }
    public int OFF_CUS_Id_FreightBillScanAutoCreate { get; }
    /// <summary>
    /// This is a non-nullable NodaTime LocalTime, a time of day with no date or zone, so it always
    /// has a value. An unset LocalTime is midnight, 00:00. OFF_EarliestSMSTime and
    /// OFF_LatestSMSTime below are nullable instead, so they can be absent.
    /// </summary>
    public LocalTime OFF_CutoffTimeWorkStartTime { get; }
    public string OFF_DefaultPhonePrefix { get; }
    public bool OFF_DispatchAllowVehicleAndDriverIndependently { get; }
    public bool OFF_DispatchConnectShipmentsByDriver { get; }
    public bool OFF_DispatchConnectShipmentsByVehicle { get; }
    public bool OFF_DoNotExpectPOD { get; }
    public bool OFF_DontClearSortOrderOnResourceChange { get; }
    public LocalTime? OFF_EarliestSMSTime { get; }
    public bool OFF_EarlyPrintOnInScan { get; }
    public string OFF_EconomicUnit1Name { get; }
    public string OFF_EconomicUnit2Name { get; }
    public string OFF_EconomicUnit3Name { get; }
    public string OFF_EconomicUnit4Name { get; }
    public string OFF_EconomicUnit5Name { get; }
    public string OFF_EmailAddress { get; }
    public string OFF_EmailAddressCc { get; }
    public string OFF_EmailAddressDispatch { get; }
    public int OFF_EMP_Id_AutoDispatch { get; }
    public bool OFF_EnableInternalCustomers { get; }
    public string OFF_ExtraDimension1Name { get; }
    public string OFF_ExtraDimension2Name { get; }
    public string OFF_ExtraDimension3Name { get; }
    public string OFF_ExtraDimension4Name { get; }
    public string OFF_ExtraDimension5Name { get; }
    public string OFF_ExtraId1Name { get; }
    public string OFF_ExtraId2Name { get; }
    public string OFF_ExtraId3Name { get; }
    public string OFF_ExtraId4Name { get; }
    public string OFF_ExtraId5Name { get; }
    public int OFF_FEG_Id { get; }
    public bool OFF_FreightBillScanAutoCreateOrder { get; }
    public bool OFF_FreightBillScanSetStatusOnFinalDelivery { get; }
    public bool OFF_GenerateFreightBillNumberScheduledOrders { get; }
    public bool OFF_GeneratePackageIdScheduledOrders { get; }
    /// <summary>
    /// Five members share the GIP_GISProvider type, one for each purpose named in the suffix, so
    /// each purpose can return a different value.
    /// </summary>
    public GIP_GISProvider OFF_GIP_Id_AddressLocation { get; }
    public GIP_GISProvider OFF_GIP_Id_Distance { get; }
    public GIP_GISProvider OFF_GIP_Id_Map { get; }
    public GIP_GISProvider OFF_GIP_Id_MultiRouting { get; }
    public GIP_GISProvider OFF_GIP_Id_Routing { get; }
    public bool OFF_GiveAutoDispatchDeliveryPointsToLineHaul { get; }
    public bool OFF_GiveAutoDispatchPickupPointsToLineHaul { get; }
    public string OFF_GoogleAnalyticsKey { get; }
    public string OFF_InternetEmbedUrl { get; }
    public bool OFF_GrossCalculationCurrencyExtraSupplierBill { get; }
    public bool OFF_GrossCalculationFuelExtraSupplierBill { get; }
    public bool OFF_GroupQueueByRegion { get; }
    public bool OFF_GroupQueueByVehicleType { get; }
    public bool OFF_GroupQueueByZone { get; }
    public Guid OFF_Guid { get; }
    /// <summary>
    /// The Has*Image flags, the byte[] image members and the OFF_IMG_Id_* ints are separate
    /// members. Nothing in this interface makes a flag agree with its bytes or its id, so that
    /// agreement rests on the implementation.
    /// </summary>
    public bool OFF_HasBackgroundInternetImage { get; }
    public bool OFF_HasInternetImage { get; }
    public bool OFF_HasLargeImage { get; }
    public bool OFF_HasSmallImage { get; }
    /// <summary>
    /// bool? has three states: true, false and null. In a condition it must be compared, as in
    /// OFF_HideUntilScanned == true, which is false when the value is null.
    /// </summary>
    public bool? OFF_HideUntilScanned { get; }
    public int OFF_IAG_Id { get; }
    public string OFF_IBAN { get; }
    public int OFF_IIR_Id { get; }
    public int OFF_IMG_Id_BackgroundInternet { get; }
    public int OFF_IMG_Id_Internet { get; }
    public int OFF_IMG_Id_Large { get; }
    public int OFF_IMG_Id_Small { get; }
    public IMO_InvoicingMode OFF_IMO_Id { get; }
    public bool? OFF_IncludeInStatistics { get; }
    public string OFF_InternetBaseUrl { get; }
    public string OFF_InternetPrivacyPolicyUrl { get; }
    public string OFF_InternetGoogleApiKey { get; }
    public byte[] OFF_InternetImage { get; }
    public string OFF_InternetImageUrl { get; }
    public string OFF_InternetName { get; }
    public bool OFF_InternetShowTTUrl { get; }
    public string OFF_InternetTTMessage { get; }
    public INU_InvoiceNumberOrder OFF_INU_Id { get; }
    /// <summary>
    /// LocalDate? is a NodaTime calendar date with no time of day, and null means no date is set.
    /// OFF_PaymentDateNotBefore has the same type.
    /// </summary>
    public LocalDate? OFF_InvoiceDateNotBefore { get; }
    public bool OFF_InvoiceIncludeUntypedAttachments { get; }
    public bool OFF_InvoiceNegativePriceItemsAsCorrections { get; }
    public bool OFF_InvoicePricesIncludeCurrencyExtra { get; }
    public bool OFF_InvoicePricesIncludeDeliveryOptions { get; }
    public bool OFF_InvoicePricesIncludeFuelExtra { get; }
    public string OFF_InvoiceReference { get; }
    public bool OFF_InvoiceShowAccountingDate { get; }
    public bool OFF_InvoiceShowFromDate { get; }
    public string OFF_InvText { get; }
    public int OFF_IOS_Id { get; }
    public int OFF_IOS_Id_Employee { get; }
    public int OFF_IOS_Id_Subcontractor { get; }
    public int OFF_IOS_Id_Supplier { get; }
    public int OFF_IOS_Id_Terminal { get; }
    public int OFF_IOS_Id_Vehicle { get; }
    public int OFF_IPC_Id { get; }
    public int OFF_ITS_Id { get; }
    /// <summary>
    /// Most Keep* names repeat another property's name; for example, OFF_KeepDoNotExpectPOD sits
    /// beside OFF_DoNotExpectPOD. The interface declares no link between such pairs, so how they
    /// interact is left to the code that reads them.
    /// </summary>
    public bool OFF_KeepConsolidateOnInScan { get; }
    public bool OFF_KeepDoNotExpectPOD { get; }
    public bool OFF_KeepExtraId1 { get; }
    public bool OFF_KeepExtraId2 { get; }
    public bool OFF_KeepExtraId3 { get; }
    public bool OFF_KeepExtraId4 { get; }
    public bool OFF_KeepExtraId5 { get; }
    public bool OFF_KeepFreightBill { get; }
    public bool OFF_KeepGoodsType { get; }
    public bool OFF_KeepHideUntilScanned { get; }
    public bool OFF_KeepIncludeInStatistics { get; }
    public bool OFF_KeepLooseItems { get; }
    public bool OFF_KeepNoEDIExportToTerminal { get; }
    public bool OFF_KeepNotToBeCredited { get; }
    public bool OFF_KeepNotToBeInvoiced { get; }
    public bool OFF_KeepReadyForInvoicing { get; }
    public bool OFF_KeepReceiversInfo { get; }
    public bool OFF_KeepReceiversRef { get; }
    public bool OFF_KeepRegion { get; }
    public bool OFF_KeepResetOrderDateOnScan { get; }
    public bool OFF_KeepSendersInfo { get; }
    public bool OFF_KeepSendersRef { get; }
    public bool OFF_KeepTrail { get; }
    public bool OFF_KeepValidOrder { get; }
    public byte[] OFF_LargeImage { get; }
    public LocalTime? OFF_LatestSMSTime { get; }
    public int OFF_LiveStatisticsInterval { get; }
    public bool OFF_LockConsecutiveShipments { get; }
    public bool OFF_LockOrderOnInvoiceStatus { get; }
    public bool OFF_LogOrderViewing { get; }
    public bool OFF_LookupCurrentOfficeResourcesOnly { get; }
    public bool OFF_ManualInvoiceDateWhenCreate { get; }
    public int OFF_MEG_Id { get; }
    public MRT_MasterResourceType OFF_MRT_Id { get; }
    public string OFF_Name { get; }
    public string OFF_NameInv { get; }
    public bool OFF_NewWorkingSessionResetsResourcePosition { get; }
    public bool OFF_NoEDIExportToTerminal { get; }
    public bool OFF_NoPrivateMessages { get; }
    public bool OFF_NoResetOrderDateAfterStatusChange { get; }
    public bool OFF_NotToBeCredited { get; }
    public bool OFF_NotToBeInvoiced { get; }
    public bool OFF_NoWrongLocationScans { get; }
    public int OFF_OCT_Id_Inscan { get; }
    public int OFF_OFF_Id_AutoDispatch { get; }
    public string OFF_OfficeDetailsInv { get; }
    /// <summary>
    /// The two print offsets are decimal, so a fractional value such as 1.5 is kept exactly.
    /// </summary>
    public decimal OFF_OffsetPrintoutsX { get; }
    public decimal OFF_OffsetPrintoutsY { get; }
    public string OFF_OrgNo { get; }
    public string OFF_OvtNumber { get; }
    public string OFF_PackageExtraId1Name { get; }
    public string OFF_PackageExtraId2Name { get; }
    public string OFF_PackageExtraId3Name { get; }
    public string OFF_PackageExtraId4Name { get; }
    public string OFF_PackageExtraId5Name { get; }
    public int OFF_PackageMissingTimeout { get; }
    public bool OFF_PackageScanSetStatusOnFinalDelivery { get; }
    public int OFF_PAI_Id { get; }
    public int OFF_PAT_Id_WeightCorrection { get; }
    public LocalDate? OFF_PaymentDateNotBefore { get; }
    public string OFF_PhoneNo { get; }
    public string OFF_PhoneNoDispatch { get; }
    public int OFF_PLI_Id { get; }
    public int OFF_PTL_Id { get; }
    public bool OFF_ReadyForInvoicing { get; }
    public int OFF_REG_Id { get; }
    public string OFF_RemarkTimeInv { get; }
    public bool OFF_ResetOrderDateOnFirstScan { get; }
    public int OFF_ROG_Id { get; }
    public int OFF_ROS_Id_Auto { get; }
    public int OFF_ROS_Id_AutoMultiRouting { get; }
    /// <summary>
    /// OFF_RoutingAvoidFerries and OFF_RoutingOptimization are int, not bool, so each can hold more
    /// than two values.
    /// </summary>
    public int OFF_RoutingAvoidFerries { get; }
    /// <summary>
    /// Fallback latitude and longitude are separate decimal? values, and either can be null on its
    /// own. A caller needs both HasValue checks before forming a position from them.
    /// </summary>
    public decimal? OFF_RoutingFallbackLocationLatitude { get; }
    public decimal? OFF_RoutingFallbackLocationLongitude { get; }
    public int OFF_RoutingOptimization { get; }
    public int OFF_RPA_Id_Employee { get; }
    public int OFF_RPA_Id_Subcontractor { get; }
    public int OFF_RPA_Id_Supplier { get; }
    public bool OFF_ScalePrintoutsToPrintArea { get; }
    public int OFF_SCO_Id_AutoDispatch { get; }
    public bool OFF_SelectDispatchDataFilterRegionAtStartup { get; }
    public bool OFF_SendInternetOrderConfirmation { get; }
    public bool OFF_SeparateConstructionInvoices { get; }
    public bool OFF_SeparateInvoiceNumbersForRegions { get; }
    public bool OFF_SeparateNoFuelExtra { get; }
    /// <summary>
    /// These service times are int? named in seconds. A stop of 0 seconds still has a value, while
    /// null has none. ISelectableHub repeats both members with the HUB_ prefix.
    /// </summary>
    public int? OFF_ServiceTimeAdditionalStopSeconds { get; }
    public int? OFF_ServiceTimeFirstStopSeconds { get; }
    public bool OFF_SetResourceOnNewPriceItemFromMdc { get; }
    public bool OFF_ShowCurrentOfficeInternetOrdersOnly { get; }
    public bool OFF_ShowSplitShipmentHeadShipment { get; }
    public bool OFF_ShowSplitShipmentWindow { get; }
    public string OFF_SieCustomer { get; }
    public string OFF_SieDate { get; }
    public string OFF_SieEconomicUnit1 { get; }
    public string OFF_SieEconomicUnit2 { get; }
    public string OFF_SieEconomicUnit3 { get; }
    public string OFF_SieEconomicUnit4 { get; }
    public string OFF_SieEconomicUnit5 { get; }
    public string OFF_SieRegion { get; }
    public string OFF_SieTransactionId { get; }
    public string OFF_SieVerification { get; }
    public byte[] OFF_SmallImage { get; }
    public string OFF_SMSId { get; }
    public string OFF_SMSPassword { get; }
    public string OFF_SMSSender { get; }
    public bool OFF_SMTPEnableSSL { get; }
    public bool OFF_SMTPLog { get; }
    public string OFF_SMTPPassword { get; }
    /// <summary>
    /// Because the type is int?, an unset port reads as null rather than as 0.
    /// </summary>
    public int? OFF_SMTPPort { get; }
    public string OFF_SMTPServer { get; }
    public string OFF_SMTPUsername { get; }
    public bool OFF_SortOnLastNameInResourcePicker { get; }
    public bool OFF_SpawnNewOrderOnScanMissingPackage { get; }
    public bool OFF_SplitPackages { get; }
    public bool OFF_SplitShipmentDuringTerminalScan { get; }
    public string OFF_StateInv { get; }
    public string OFF_StreetInv { get; }
    public string OFF_StreetNoInv { get; }
    public bool OFF_SupplierBillBeforeInvoice { get; }
    public bool OFF_SupplierBillOnlyAfterPaidInvoice { get; }
    public bool OFF_SupplierBillPricesIncludeCurrencyExtra { get; }
    public bool OFF_SupplierBillPricesIncludeFuelExtra { get; }
    public int OFF_TAX_Id { get; }
    public int OFF_TAX_Id_DirectExpense { get; }
    public int OFF_TAX_Id_InvoiceInterest { get; }
    public int OFF_TAX_Id_InvoiceReminderFee { get; }
    public int OFF_TAX_Id_ReverseConstruction { get; }
    public bool OFF_TerminalLogonAsHub { get; }
    public int OFF_TerminalWorkTimeout { get; }
    public int OFF_TRA_Id { get; }
    public bool OFF_UncheckReadyForInvoicingOnAddServiceAdded { get; }
    public bool OFF_UncheckReadyForInvoicingOnPriceItemAdded { get; }
    public bool OFF_UpdateCollectionFreights { get; }
    public bool OFF_UseContainerPlanning { get; }
    public bool OFF_UseCurrentVatCorrections { get; }
    public bool OFF_UseHttpSMS { get; }
    public bool OFF_UseMigratedPixie { get; }
    public bool OFF_UseNextWorkingDayAsPodDate { get; }
    public bool OFF_UseQueue { get; }
    public bool OFF_UseScheduledPlanning { get; }
    public bool OFF_UseWeightCorrectionFromTerminalApp { get; }
    public int OFF_USR_Id_ExternalMessaging { get; }
    public int OFF_USR_Id_Internet { get; }
    public int OFF_USR_Id_MDC { get; }
    public int OFF_USR_Id_System { get; }
    public int OFF_USR_Id_TerminalApplication { get; }
    public bool OFF_ValidateEdiOrders { get; }
    public bool OFF_ValidOrder { get; }
    public string OFF_VatNumber { get; }
    public int OFF_VHC_Id_AutoDispatch { get; }
    public int OFF_WCA_Id { get; }
    public int OFF_WSS_Id { get; }
    public string OFF_ZipCodeInv { get; }
    /// <summary>
    /// Here SYS_Guid is a System.Guid, like OFF_Guid, while ISelectableSystemData exposes its
    /// SYS_Guid as a string.
    /// </summary>
    public Guid SYS_Guid { get; }

    /// <summary>
    /// Takes a cache source and an OFF_Id and returns a whole DataSet. The type
    /// Server.Interfaces.ICache is resolved by C# searching the enclosing namespaces outward from
    /// this one.
    /// </summary>
    public DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id);

    /// <summary>
    /// Takes the same two arguments as GetAll plus one more int; what each int selects is left to
    /// the implementation.
    /// </summary>
    public DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id);

    /// <summary>
    /// Takes one DataRow, whereas GetAll and GetSingle return DataSets whose tables hold DataRows.
    /// The interface leaves the step between them to callers.
    /// </summary>
    public void Load(DataRow dr);
}
