/*
 * Holds one office's settings as a flat set of properties and fills them from a single ADO.NET
 * DataRow whose column names match the property names. The constructor gives every string property
 * an empty string, marks the office active and creates three empty child lists. LoadAsSearchResult
 * reads only the id and name. Load calls it first and then reads the remaining columns one by one:
 * most with a direct cast, some through the Util null-checking helpers. Load finishes by calling
 * SetOriginalValues, so that call sees the fully loaded object. Load never touches the child
 * lists, so they keep whatever the instance already held.
 */
namespace Cyritia.Main.Model;

using System.Collections.Generic;
using NodaTime;

/// <summary>
/// Office inherits from ModelBase. OFF_Id and IsActive are assigned in this class but not declared
/// in it, so they come from the base class. IsActive is also exposed here under the table-style
/// name OFF_Active. The class has no methods beyond the constructor and the two loaders. Everything
/// else is auto-properties whose names match the result-set columns read in Load, so renaming a
/// property without renaming the matching string literal in Load keeps compiling but reads the old
/// column name.
/// </summary>
public class Office : ModelBase
{
    /// <summary>
    /// The int properties ending in _Id, or _Id plus a suffix, each take the column of the same
    /// name. Load reads them in one of two ways. A direct (int) cast makes DBNull throw, so that
    /// column must always hold a value. Util.CheckForNullInteger converts the raw object and its
    /// int result is stored. Because these properties are plain int, no null survives loading for
    /// any of them, whichever way they are read.
    /// </summary>
    public int OFF_PLI_Id { get; set; }
    public int OFF_ITS_Id { get; set; }
    public int OFF_IAG_Id { get; set; }
    public int OFF_CUC_Id { get; set; }
    public int OFF_COU_Id { get; set; }
    /// <summary>
    /// Shares its prefix with OFF_COU_Id but is a separate column read separately. Both are direct
    /// casts, so the row must carry a non-null value in each.
    /// </summary>
    public int OFF_COU_Id_Invoice { get; set; }
    public int OFF_CUR_Id { get; set; }
    /// <summary>
    /// Passed through Util.CheckForNullInteger in Load instead of being cast, which is the only
    /// difference from the neighbouring ids. The column is therefore not bound by the non-null rule
    /// that the cast ones are.
    /// </summary>
    public int OFF_CII_Id { get; set; }
    public int OFF_MEG_Id { get; set; }
    /// <summary>
    /// Read through the null-checking helper, like OFF_CII_Id above. Its neighbours on either side
    /// are direct casts.
    /// </summary>
    public int OFF_WSS_Id { get; set; }
    public int OFF_ARG_Id { get; set; }
    public int OFF_ASC_Id { get; set; }
    public int OFF_TAX_Id { get; set; }
    /// <summary>
    /// The four suffixed variants and OFF_TAX_Id are five independent columns. Load reads all five
    /// with a direct cast, so each must be non-null. Nothing here requires them to differ or to
    /// match.
    /// </summary>
    public int OFF_TAX_Id_DirectExpense { get; set; }
    public int OFF_TAX_Id_InvoiceInterest { get; set; }
    public int OFF_TAX_Id_InvoiceReminderFee { get; set; }
    public int OFF_TAX_Id_ReverseConstruction { get; set; }
    public int OFF_IPC_Id { get; set; }
    /// <summary>
    /// Read through Util.CheckForNullInteger, while the ids around it are cast directly.
    /// </summary>
    public int OFF_PTL_Id { get; set; }
    public int OFF_IMO_Id { get; set; }
    public int OFF_IIR_Id { get; set; }
    public int OFF_INU_Id { get; set; }
    /// <summary>
    /// The three RPA ids are distinct columns that differ only by suffix. Each is a direct cast in
    /// Load.
    /// </summary>
    public int OFF_RPA_Id_Employee { get; set; }
    public int OFF_RPA_Id_Supplier { get; set; }
    public int OFF_RPA_Id_Subcontractor { get; set; }
    public int OFF_ICS_Id { get; set; }
    public int OFF_ROG_Id { get; set; }
    public int OFF_ADS_Id { get; set; }
    /// <summary>
    /// A second ADS column next to OFF_ADS_Id. Both are read by direct cast.
    /// </summary>
    public int OFF_ADS_Id_EditorForms { get; set; }
    /// <summary>
    /// Six IOS columns, the base one plus five suffixed ones, all read by direct (int) cast. A null
    /// in any of them stops Load with an exception.
    /// </summary>
    public int OFF_IOS_Id { get; set; }
    public int OFF_IOS_Id_Supplier { get; set; }
    public int OFF_IOS_Id_Employee { get; set; }
    public int OFF_IOS_Id_Vehicle { get; set; }
    public int OFF_IOS_Id_Subcontractor { get; set; }
    public int OFF_IOS_Id_Terminal { get; set; }
    public int OFF_INT_Id { get; set; }
    public int OFF_MRT_Id { get; set; }
    /// <summary>
    /// Read through the null-checking helper rather than cast.
    /// </summary>
    public int OFF_CAC_Id { get; set; }
    /// <summary>
    /// Also read through Util.CheckForNullInteger. The property is a plain int, so whatever the
    /// helper returns for a database null is what callers see.
    /// </summary>
    public int OFF_GZC_Id_Queue { get; set; }
    /// <summary>
    /// Five USR columns, each read with a direct cast, so the row must hold a value for every one
    /// of them.
    /// </summary>
    public int OFF_USR_Id_Internet { get; set; }
    public int OFF_USR_Id_MDC { get; set; }
    public int OFF_USR_Id_ExternalMessaging { get; set; }
    public int OFF_USR_Id_System { get; set; }
    public int OFF_USR_Id_TerminalApplication { get; set; }
    public int OFF_OCR_Id { get; set; }
    /// <summary>
    /// PAI, FEG and CEG are read through Util.CheckForNullInteger in Load. The OCR id before them
    /// is a direct cast.
    /// </summary>
    public int OFF_PAI_Id { get; set; }
    public int OFF_FEG_Id { get; set; }
    public int OFF_CEG_Id { get; set; }
    /// <summary>
    /// The BAA id is cast directly. The two BAT ids below it go through the null-checking helper,
    /// so only the BAA column has to be non-null.
    /// </summary>
    public int OFF_BAA_Id_AutomaticPayment { get; set; }
    public int OFF_BAT_Id_AutomaticPayment { get; set; }
    public int OFF_BAT_Id_NegativeSupplierBills { get; set; }
    /// <summary>
    /// Both DIA columns are read by direct cast.
    /// </summary>
    public int OFF_DIA_Id_Spacebar { get; set; }
    public int OFF_DIA_Id_Enter { get; set; }
    /// <summary>
    /// Read through the null-checking helper. The ACM, ACT and WCA ids that follow are direct
    /// casts.
    /// </summary>
    public int OFF_SCS_Id { get; set; }
    public int OFF_ACM_Id { get; set; }
    public int OFF_ACT_Id { get; set; }
    public int OFF_WCA_Id { get; set; }
    /// <summary>
    /// REG and TRA are both read through Util.CheckForNullInteger.
    /// </summary>
    public int OFF_REG_Id { get; set; }
    public int OFF_TRA_Id { get; set; }
    /// <summary>
    /// Read through the null-checking helper. It shares the FreightBillScanAutoCreate wording with
    /// the bool OFF_FreightBillScanAutoCreateOrder, but nothing in this class links the two values.
    /// </summary>
    public int OFF_CUS_Id_FreightBillScanAutoCreate { get; set; }
    /// <summary>
    /// Five GIP columns that differ only by suffix. Each is read through the null-checking helper,
    /// so any of them may be null in the row.
    /// </summary>
    public int OFF_GIP_Id_Map { get; set; }
    public int OFF_GIP_Id_AddressLocation { get; set; }
    public int OFF_GIP_Id_Distance { get; set; }
    public int OFF_GIP_Id_Routing { get; set; }
    public int OFF_GIP_Id_MultiRouting { get; set; }
    /// <summary>
    /// Repeats the class prefix, so the column is literally named OFF_OFF_Id_AutoDispatch. It is
    /// read through the null-checking helper, like the VHC, EMP and SCO AutoDispatch ids after it.
    /// </summary>
    public int OFF_OFF_Id_AutoDispatch { get; set; }
    public int OFF_VHC_Id_AutoDispatch { get; set; }
    public int OFF_EMP_Id_AutoDispatch { get; set; }
    public int OFF_SCO_Id_AutoDispatch { get; set; }
    /// <summary>
    /// The two PCA ids are direct casts. The two PIE ids with the same suffixes are read through
    /// the helper, so only the PCA pair must be non-null.
    /// </summary>
    public int OFF_PCA_Id_FreightBill { get; set; }
    public int OFF_PCA_Id_PackageId { get; set; }
    /// <summary>
    /// Read through the null-checking helper.
    /// </summary>
    public int OFF_PAT_Id_WeightCorrection { get; set; }
    public int OFF_PIE_Id_FreightBill { get; set; }
    public int OFF_PIE_Id_PackageId { get; set; }
    /// <summary>
    /// Read through the null-checking helper.
    /// </summary>
    public int OFF_OCT_Id_Inscan { get; set; }
    /// <summary>
    /// Four STS ids, all read through the null-checking helper. The bool Never flags further down
    /// carry matching Warn and Block names, but this class never relates the two groups; they are
    /// loaded independently.
    /// </summary>
    public int OFF_STS_Id_WarnIfOtherResourceOnOutScan { get; set; }
    public int OFF_STS_Id_WarnIfOtherResourceOnPickupScan { get; set; }
    public int OFF_STS_Id_BlockIfOtherResourceOnOutScan { get; set; }
    public int OFF_STS_Id_BlockIfOtherResourceOnPickupScan { get; set; }
    /// <summary>
    /// Read with a direct cast, unlike the IMG and ROS ids after it.
    /// </summary>
    public int OFF_CNT_Id { get; set; }
    /// <summary>
    /// Four IMG columns, each read through the null-checking helper.
    /// </summary>
    public int OFF_IMG_Id_Small { get; set; }
    public int OFF_IMG_Id_Large { get; set; }
    public int OFF_IMG_Id_Internet { get; set; }
    public int OFF_IMG_Id_BackgroundInternet { get; set; }
    /// <summary>
    /// Two ROS columns, read through the null-checking helper.
    /// </summary>
    public int OFF_ROS_Id_Auto { get; set; }
    public int OFF_ROS_Id_AutoMultiRouting { get; set; }
    /// <summary>
    /// The plain bool flags from here on are read with a direct (bool) cast. Unboxing requires the
    /// stored object to be a boxed bool, so both DBNull and a column of any other type, such as a
    /// bit stored as int, make Load throw InvalidCastException.
    /// </summary>
    public bool OFF_UpdateCollectionFreights { get; set; }
    public bool OFF_CheckCreditForPayers { get; set; }
    public bool OFF_UseScheduledPlanning { get; set; }
    public bool OFF_UseContainerPlanning { get; set; }
    public bool OFF_UseQueue { get; set; }
    public bool OFF_GroupQueueByVehicleType { get; set; }
    public bool OFF_GroupQueueByZone { get; set; }
    public bool OFF_GroupQueueByRegion { get; set; }
    public bool OFF_ValidateMobileDeviceOrders { get; set; }
    public bool OFF_ValidateEdiOrders { get; set; }
    public bool OFF_GiveAutoDispatchDeliveryPointsToLineHaul { get; set; }
    public bool OFF_GiveAutoDispatchPickupPointsToLineHaul { get; set; }
    /// <summary>
    /// These four flags are read by direct cast. Each has a Keep counterpart further down with the
    /// same suffix; this class loads the two independently.
    /// </summary>
    public bool OFF_ValidOrder { get; set; }
    public bool OFF_ReadyForInvoicing { get; set; }
    public bool OFF_NotToBeInvoiced { get; set; }
    public bool OFF_NotToBeCredited { get; set; }
    /// <summary>
    /// Unlike the other flags, these two are bool? and are read through Util.CheckForNullableBool,
    /// so a third, unset state exists for them. Their Keep counterparts are plain bool.
    /// </summary>
    public bool? OFF_IncludeInStatistics { get; set; }
    public bool? OFF_HideUntilScanned { get; set; }
    /// <summary>
    /// Plain bools read by direct cast. The Keep flag that pairs by wording with
    /// ResetOrderDateOnFirstScan is named KeepResetOrderDateOnScan, so search by that name when
    /// following one to the other.
    /// </summary>
    public bool OFF_ResetOrderDateOnFirstScan { get; set; }
    public bool OFF_ConsolidateOnInScan { get; set; }
    public bool OFF_DoNotExpectPOD { get; set; }
    public bool OFF_NoEDIExportToTerminal { get; set; }
    /// <summary>
    /// The Keep flags are plain bools, each read by direct cast from its own column. The first ten
    /// echo flags above them, and the rest name other fields such as references, region and the
    /// numbered extra ids.
    /// </summary>
    public bool OFF_KeepValidOrder { get; set; }
    public bool OFF_KeepReadyForInvoicing { get; set; }
    public bool OFF_KeepNotToBeInvoiced { get; set; }
    public bool OFF_KeepNotToBeCredited { get; set; }
    public bool OFF_KeepIncludeInStatistics { get; set; }
    public bool OFF_KeepHideUntilScanned { get; set; }
    public bool OFF_KeepResetOrderDateOnScan { get; set; }
    public bool OFF_KeepConsolidateOnInScan { get; set; }
    public bool OFF_KeepDoNotExpectPOD { get; set; }
    public bool OFF_KeepNoEDIExportToTerminal { get; set; }
    public bool OFF_KeepFreightBill { get; set; }
    public bool OFF_KeepSendersRef { get; set; }
    public bool OFF_KeepReceiversRef { get; set; }
    public bool OFF_KeepSendersInfo { get; set; }
    public bool OFF_KeepReceiversInfo { get; set; }
    public bool OFF_KeepGoodsType { get; set; }
    public bool OFF_KeepRegion { get; set; }
    public bool OFF_KeepTrail { get; set; }
    public bool OFF_KeepLooseItems { get; set; }
    /// <summary>
    /// Numbered 1 to 5 like the OFF_ExtraId names further down. Load reads them by the same
    /// numbers, so adding a sixth means adding the property, its column and its Load line.
    /// </summary>
    public bool OFF_KeepExtraId1 { get; set; }
    public bool OFF_KeepExtraId2 { get; set; }
    public bool OFF_KeepExtraId3 { get; set; }
    public bool OFF_KeepExtraId4 { get; set; }
    public bool OFF_KeepExtraId5 { get; set; }
    /// <summary>
    /// From here the flags are independent bools, each read by direct cast from its own column.
    /// Their order in Load follows the declaration order, which makes a missing line easy to spot.
    /// </summary>
    public bool OFF_IncludeInterestInv { get; set; }
    public bool OFF_ApplyReminderFeeInv { get; set; }
    public bool OFF_SortOnLastNameInResourcePicker { get; set; }
    public bool OFF_NoPrivateMessages { get; set; }
    public bool OFF_ConstructionCompany { get; set; }
    public bool OFF_SeparateConstructionInvoices { get; set; }
    public bool OFF_SkipLoadingCreditNoteYearlySummaries { get; set; }
    public bool OFF_IncludeLengthDigitInOcrNumber { get; set; }
    public bool OFF_InvoicePricesIncludeFuelExtra { get; set; }
    public bool OFF_InvoicePricesIncludeCurrencyExtra { get; set; }
    public bool OFF_InvoicePricesIncludeDeliveryOptions { get; set; }
    public bool OFF_SupplierBillPricesIncludeFuelExtra { get; set; }
    public bool OFF_SupplierBillPricesIncludeCurrencyExtra { get; set; }
    public bool OFF_SupplierBillBeforeInvoice { get; set; }
    public bool OFF_SupplierBillOnlyAfterPaidInvoice { get; set; }
    public bool OFF_InvoiceNegativePriceItemsAsCorrections { get; set; }
    public bool OFF_AllowPackageChangeInvoiceClosed { get; set; }
    public bool OFF_GrossCalculationFuelExtraSupplierBill { get; set; }
    public bool OFF_GrossCalculationCurrencyExtraSupplierBill { get; set; }
    public bool OFF_LockOrderOnInvoiceStatus { get; set; }
    public bool OFF_AutoPayCreditNotes { get; set; }
    public bool OFF_ShowCurrentOfficeInternetOrdersOnly { get; set; }
    public bool OFF_LookupCurrentOfficeResourcesOnly { get; set; }
    public bool OFF_ManualInvoiceDateWhenCreate { get; set; }
    public bool OFF_SpawnNewOrderOnScanMissingPackage { get; set; }
    public bool OFF_DispatchAllowVehicleAndDriverIndependently { get; set; }
    public bool OFF_DispatchConnectShipmentsByVehicle { get; set; }
    public bool OFF_DispatchConnectShipmentsByDriver { get; set; }
    public bool OFF_CheckReadyForInvoicingPendingChanges { get; set; }
    public bool OFF_UncheckReadyForInvoicingOnAddServiceAdded { get; set; }
    public bool OFF_UncheckReadyForInvoicingOnPriceItemAdded { get; set; }
    public bool OFF_GenerateFreightBillNumberScheduledOrders { get; set; }
    public bool OFF_GeneratePackageIdScheduledOrders { get; set; }
    public bool OFF_UseCurrentVatCorrections { get; set; }
    public bool OFF_UseNextWorkingDayAsPodDate { get; set; }
    public bool OFF_SeparateInvoiceNumbersForRegions { get; set; }
    public bool OFF_SendInternetOrderConfirmation { get; set; }
    public bool OFF_LogOrderViewing { get; set; }
    public bool OFF_CreatePriceItemsAutoPricing { get; set; }
    public bool OFF_FreightBillScanAutoCreateOrder { get; set; }
    public bool OFF_SendPushMessagesToMobileDevices { get; set; }
    public bool OFF_NoWrongLocationScans { get; set; }
    public bool OFF_SplitShipmentDuringTerminalScan { get; set; }
    public bool OFF_AlwaysUpdateScanStatus { get; set; }
    public bool OFF_LockConsecutiveShipments { get; set; }
    public bool OFF_SetResourceOnNewPriceItemFromMdc { get; set; }
    public bool OFF_EnableInternalCustomers { get; set; }
    public bool OFF_PackageScanSetStatusOnFinalDelivery { get; set; }
    public bool OFF_FreightBillScanSetStatusOnFinalDelivery { get; set; }
    public bool OFF_BlockDeliveryScanningWrongShipment { get; set; }
    public bool OFF_NoResetOrderDateAfterStatusChange { get; set; }
    public bool OFF_AutoDispatchExistingOrdersOnServiceChanged { get; set; }
    public bool OFF_BalanceSharingFactorsUsingDistance { get; set; }
    public bool OFF_InvoiceShowFromDate { get; set; }
    public bool OFF_InvoiceShowAccountingDate { get; set; }
    public bool OFF_ShowSplitShipmentWindow { get; set; }
    public bool OFF_ShowSplitShipmentHeadShipment { get; set; }
    public bool OFF_AllowToRecalculateETAAutomatically { get; set; }
    public bool OFF_AllowToRecalculateRouteAutomatically { get; set; }
    public bool OFF_AllowAutomaticMultiRouting { get; set; }
    public bool OFF_DontClearSortOrderOnResourceChange { get; set; }
    public bool OFF_SelectDispatchDataFilterRegionAtStartup { get; set; }
    public bool OFF_SeparateNoFuelExtra { get; set; }
    /// <summary>
    /// The string properties start as string.Empty in the constructor, and Load overwrites them
    /// with a direct (string) cast. A DBNull therefore throws rather than leaving the empty
    /// default. OFF_Name is the exception: LoadAsSearchResult reads it, and Load does not read it
    /// again.
    /// </summary>
    public string OFF_Name { get; set; }
    public string OFF_InternetName { get; set; }
    public string OFF_Code { get; set; }
    public string OFF_OrgNo { get; set; }
    public string OFF_BoardLocation { get; set; }
    /// <summary>
    /// Two account number strings that differ only by suffix. Both are read by direct cast.
    /// </summary>
    public string OFF_AccountNoBG { get; set; }
    public string OFF_AccountNoPG { get; set; }
    public string OFF_VATNumber { get; set; }
    public string OFF_OVTNumber { get; set; }
    /// <summary>
    /// IBAN and BIC are plain strings. This class does not validate or format them when loading.
    /// </summary>
    public string OFF_IBAN { get; set; }
    public string OFF_BIC { get; set; }
    public string OFF_InvText { get; set; }
    /// <summary>
    /// Three separate email strings, each read by direct cast. The Cc one is declared last but is
    /// initialised and loaded before the Dispatch one; the order does not matter because each reads
    /// only its own column.
    /// </summary>
    public string OFF_EmailAddress { get; set; }
    public string OFF_EmailAddressDispatch { get; set; }
    public string OFF_EmailAddressCc { get; set; }
    public string OFF_PhoneNo { get; set; }
    public string OFF_PhoneNoDispatch { get; set; }
    public string OFF_FaxNo { get; set; }
    /// <summary>
    /// SMS credentials and sender are plain strings that start empty. They are read in Load just
    /// before the SMS time window properties.
    /// </summary>
    public string OFF_SMSPassword { get; set; }
    public string OFF_SMSId { get; set; }
    public string OFF_SMSSender { get; set; }
    public string OFF_DefaultPhonePrefix { get; set; }
    /// <summary>
    /// The decimal unbox requires the column to arrive as a boxed decimal exactly. A DBNull, or a
    /// float or double column, makes Load throw InvalidCastException.
    /// </summary>
    public decimal OFF_AcceptedPaymentDifference { get; set; }
    /// <summary>
    /// Read by direct (int) cast, which also needs an exact int. A bigint or smallint column would
    /// throw just as a null would.
    /// </summary>
    public int OFF_AddressHistoryDays { get; set; }
    /// <summary>
    /// Both bounds are int? and are read through Util.CheckForNullableInteger, so either can be
    /// left unset on its own. Nothing in this class checks that the minimum is not above the
    /// maximum.
    /// </summary>
    public int? OFF_CustomerNumberMin { get; set; }
    public int? OFF_CustomerNumberMax { get; set; }
    /// <summary>
    /// Read by direct int cast, like the two cleanup day counts below.
    /// </summary>
    public int OFF_AutoDispatchDepth { get; set; }
    public int OFF_AutoDispatchRouteInstanceDays { get; set; }
    public int OFF_ExtraDispatchCleanupDays { get; set; }
    public int OFF_ExtraDispatchCleanupDaysWithoutPOD { get; set; }
    /// <summary>
    /// This deep-cleanup count is nullable, while the two cleanup counts above it are plain int and
    /// must be non-null in the row.
    /// </summary>
    public int? OFF_ExtraDispatchDeepCleanupDays { get; set; }
    public int OFF_ExtraDaysToKeepReadFreeTextMessageInDispatch { get; set; }
    /// <summary>
    /// An int, not a bool, despite the flag-like name. It and OFF_RoutingOptimization are read by
    /// direct cast, and this class places no range on either.
    /// </summary>
    public int OFF_RoutingAvoidFerries { get; set; }
    public int OFF_RoutingOptimization { get; set; }
    /// <summary>
    /// The invoice address and contact strings through OFF_ContactFaxInv start empty and are each
    /// read by direct cast.
    /// </summary>
    public string OFF_AddrLine1Inv { get; set; }
    public string OFF_AddrLine2Inv { get; set; }
    public string OFF_AddrLine3Inv { get; set; }
    public string OFF_CompanyInv { get; set; }
    public string OFF_StreetInv { get; set; }
    public string OFF_StreetNoInv { get; set; }
    public string OFF_CityInv { get; set; }
    public string OFF_StateInv { get; set; }
    public string OFF_ZipCodeInv { get; set; }
    public string OFF_NameInv { get; set; }
    public string OFF_RemarkTimeInv { get; set; }
    public string OFF_InvoiceReference { get; set; }
    public string OFF_ContactPhoneInv { get; set; }
    public string OFF_ContactFaxInv { get; set; }
    /// <summary>
    /// Five numbered name strings. Like the other numbered groups, each number has its own
    /// property, column and Load line.
    /// </summary>
    public string OFF_ExtraDimension1Name { get; set; }
    public string OFF_ExtraDimension2Name { get; set; }
    public string OFF_ExtraDimension3Name { get; set; }
    public string OFF_ExtraDimension4Name { get; set; }
    public string OFF_ExtraDimension5Name { get; set; }
    /// <summary>
    /// The port is held as a string, not a number, so any parsing happens wherever it is used. It
    /// is read like the other SMTP strings.
    /// </summary>
    public string OFF_SMTPServer { get; set; }
    public string OFF_SMTPPort { get; set; }
    public string OFF_SMTPUsername { get; set; }
    public string OFF_SMTPPassword { get; set; }
    /// <summary>
    /// The two SMTP bools are read by direct cast between the SMTP strings and the MsGraph strings.
    /// </summary>
    public bool OFF_SMTPEnableSSL { get; set; }
    public bool OFF_SMTPLog { get; set; }
    /// <summary>
    /// Three MsGraph strings that start empty and are read by direct cast. The two MsGraph bools
    /// after them are read the same way.
    /// </summary>
    public string OFF_MsGraphTenantId { get; set; }
    public string OFF_MsGraphClientId { get; set; }
    public string OFF_MsGraphClientSecret { get; set; }
    public bool OFF_MsGraphUseDraftBeforeSending { get; set; }
    public bool OFF_MsGraphSaveSentMails { get; set; }
    /// <summary>
    /// The constructor also sets this and OFF_UseMigratedPixie to false, which is the default a
    /// bool already has. Load then replaces both from the row.
    /// </summary>
    public bool OFF_UseHttpSMS { get; set; }
    public bool OFF_UseMigratedPixie { get; set; }
    public string OFF_ContactEmailInv { get; set; }
    public string OFF_ContactUrlInv { get; set; }
    public string OFF_BankDetailsInv { get; set; }
    public string OFF_OfficeDetailsInv { get; set; }
    public string OFF_SapId { get; set; }
    /// <summary>
    /// The Sie strings, eleven in all including five numbered economic units, start empty and are
    /// each read by direct cast.
    /// </summary>
    public string OFF_SieCustomer { get; set; }
    public string OFF_SieTransactionId { get; set; }
    public string OFF_SieDate { get; set; }
    public string OFF_SieEconomicUnit1 { get; set; }
    public string OFF_SieEconomicUnit2 { get; set; }
    public string OFF_SieEconomicUnit3 { get; set; }
    public string OFF_SieEconomicUnit4 { get; set; }
    public string OFF_SieEconomicUnit5 { get; set; }
    public string OFF_SieRegion { get; set; }
    public string OFF_SieVerification { get; set; }
    /// <summary>
    /// Numbered name strings, read by direct cast. They are separate from the five
    /// OFF_SieEconomicUnit strings above.
    /// </summary>
    public string OFF_EconomicUnit1Name { get; set; }
    public string OFF_EconomicUnit2Name { get; set; }
    public string OFF_EconomicUnit3Name { get; set; }
    public string OFF_EconomicUnit4Name { get; set; }
    public string OFF_EconomicUnit5Name { get; set; }
    /// <summary>
    /// Five extra id name strings. They share numbering with the OFF_KeepExtraId flags, but this
    /// class does not link the two groups.
    /// </summary>
    public string OFF_ExtraId1Name { get; set; }
    public string OFF_ExtraId2Name { get; set; }
    public string OFF_ExtraId3Name { get; set; }
    public string OFF_ExtraId4Name { get; set; }
    public string OFF_ExtraId5Name { get; set; }
    /// <summary>
    /// Package-level counterparts to the extra id names, numbered 1 to 5 and read the same way.
    /// </summary>
    public string OFF_PackageExtraId1Name { get; set; }
    public string OFF_PackageExtraId2Name { get; set; }
    public string OFF_PackageExtraId3Name { get; set; }
    public string OFF_PackageExtraId4Name { get; set; }
    public string OFF_PackageExtraId5Name { get; set; }
    /// <summary>
    /// NodaTime dates, nullable, read through Util.CheckForNullableLocalDate near the end of Load.
    /// Either date can be unset independently.
    /// </summary>
    public LocalDate? OFF_InvoiceDateNotBefore { get; set; }
    public LocalDate? OFF_PaymentDateNotBefore { get; set; }
    /// <summary>
    /// Nullable NodaTime times read through Util.CheckForNullableLocalTime. Nothing here checks
    /// that the earliest time is before the latest, and either may be unset.
    /// </summary>
    public LocalTime? OFF_EarliestSMSTime { get; set; }
    public LocalTime? OFF_LatestSMSTime { get; set; }
    /// <summary>
    /// Not nullable, yet Load reads it through Util.CheckForNullLocalTime rather than a cast, so
    /// the stored value is whatever that helper returns for the raw column.
    /// </summary>
    public LocalTime OFF_CutoffTimeWorkStartTime { get; set; }
    /// <summary>
    /// Three ints read by direct cast. This class does not state their units.
    /// </summary>
    public int OFF_LiveStatisticsInterval { get; set; }
    public int OFF_PackageMissingTimeout { get; set; }
    public int OFF_TerminalWorkTimeout { get; set; }
    public bool OFF_TerminalLogonAsHub { get; set; }
    /// <summary>
    /// Read through Util.CheckForNullInteger, unlike the timeout ints just above it, which are
    /// direct casts.
    /// </summary>
    public int OFF_TerminalCurrentBatchId { get; set; }
    public bool OFF_EarlyPrintOnInScan { get; set; }
    public bool OFF_ScalePrintoutsToPrintArea { get; set; }
    /// <summary>
    /// The X and Y offsets are decimals unboxed directly, so each column must hold a non-null
    /// decimal.
    /// </summary>
    public decimal OFF_OffsetPrintoutsX { get; set; }
    public decimal OFF_OffsetPrintoutsY { get; set; }
    /// <summary>
    /// Longitude and latitude are separate nullable decimals read through
    /// Util.CheckForNullableDecimal. As far as this class goes, one can be set while the other is
    /// null.
    /// </summary>
    public decimal? OFF_RoutingFallbackLocationLongitude { get; set; }
    public decimal? OFF_RoutingFallbackLocationLatitude { get; set; }
    /// <summary>
    /// Internet-facing strings that start empty and are read by direct cast. The flag after them is
    /// a plain bool read the same way.
    /// </summary>
    public string OFF_InternetBaseUrl { get; set; }
    public string OFF_InternetGoogleApiKey { get; set; }
    public string OFF_InternetPrivacyPolicyUrl { get; set; }
    public string OFF_GoogleAnalyticsKey { get; set; }
    public string OFF_InternetEmbedUrl { get; set; }
    public string OFF_InternetTTMessage { get; set; }
    public string OFF_InternetImageUrl { get; set; }
    public bool OFF_InternetShowTTUrl { get; set; }
    public bool OFF_ConsignmentChildrenCostAccounting { get; set; }
    public bool OFF_SetResourceOnArrivalScanIfEmpty { get; set; }
    /// <summary>
    /// The four Never flags are plain bools read by direct cast. They are loaded independently of
    /// the four STS ids with matching Warn and Block names.
    /// </summary>
    public bool OFF_NeverWarnIfOtherResourceOnOutScan { get; set; }
    public bool OFF_NeverWarnIfOtherResourceOnPickupScan { get; set; }
    public bool OFF_NeverBlockIfOtherResourceOnOutScan { get; set; }
    public bool OFF_NeverBlockIfOtherResourceOnPickupScan { get; set; }
    /// <summary>
    /// Has no storage of its own: it reads and writes the inherited IsActive. So the constructor's
    /// IsActive = true and Load's OFF_Active assignment set the same value.
    /// </summary>
    public bool OFF_Active { get { return IsActive; } set { IsActive = value; } }
    public bool OFF_SplitPackages { get; set; }
    public bool OFF_AccountingUseOrderRegion { get; set; }
    public bool OFF_AccountingOutputMonthFromOrderDate { get; set; }
    public bool OFF_AccountingOutputMonthFromConsignment { get; set; }
    public bool OFF_AccountingOutputFreightbillFromConsignment { get; set; }
    /// <summary>
    /// Three nullable ints read through Util.CheckForNullableInteger near the end of Load. An unset
    /// value stays null instead of becoming a number.
    /// </summary>
    public int? OFF_ServiceTimeFirstStopSeconds { get; set; }
    public int? OFF_ServiceTimeAdditionalStopSeconds { get; set; }
    public int? OFF_AddPaymentDaysLateAllow { get; set; }
    public bool OFF_NewWorkingSessionResetsResourcePosition { get; set; }
    public bool OFF_InvoiceIncludeUntypedAttachments { get; set; }
    public bool OFF_UseWeightCorrectionFromTerminalApp { get; set; }

    /// <summary>
    /// The child lists are created empty by the constructor. Load never assigns or fills them, so
    /// they keep whatever the instance held before Load ran.
    /// </summary>
    public List<OfficeReport> OfficeReports { get; set; }
    public List<RoutingAttribute> RoutingAttributes { get; set; }
    public List<RoadTollGrouping> RoadTollGroupings { get; set; }

    /// <summary>
    /// Sets every string property to string.Empty, so a new Office has no null strings before any
    /// row is loaded. It also marks the office active and creates the three lists. Ints, decimals
    /// and bools keep their language defaults, and the nullable properties start null.
    /// </summary>
    public Office()
    {
        // The strings are initialised here, not at their declarations. A new string property needs
        // a line in this block as well as one in Load, or it starts as null.
        OFF_Name = string.Empty;
        OFF_InternetName = string.Empty;
        OFF_Code = string.Empty;
        OFF_OrgNo = string.Empty;
        OFF_BoardLocation = string.Empty;
        OFF_AccountNoBG = string.Empty;
        OFF_AccountNoPG = string.Empty;
        OFF_VATNumber = string.Empty;
        OFF_OVTNumber = string.Empty;
        OFF_IBAN = string.Empty;
        OFF_BIC = string.Empty;
        OFF_InvText = string.Empty;
        OFF_EmailAddress = string.Empty;
        OFF_EmailAddressCc = string.Empty;
        OFF_EmailAddressDispatch = string.Empty;
        OFF_PhoneNo = string.Empty;
        OFF_PhoneNoDispatch = string.Empty;
        OFF_FaxNo = string.Empty;
        OFF_AddrLine1Inv = string.Empty;
        OFF_AddrLine2Inv = string.Empty;
        OFF_AddrLine3Inv = string.Empty;
        OFF_CompanyInv = string.Empty;
        OFF_StreetInv = string.Empty;
        OFF_StreetNoInv = string.Empty;
        OFF_CityInv = string.Empty;
        OFF_StateInv = string.Empty;
        OFF_ZipCodeInv = string.Empty;
        OFF_NameInv = string.Empty;
        OFF_RemarkTimeInv = string.Empty;
        OFF_InvoiceReference = string.Empty;
        OFF_ContactPhoneInv = string.Empty;
        OFF_ContactFaxInv = string.Empty;
        OFF_ExtraDimension1Name = string.Empty;
        OFF_ExtraDimension2Name = string.Empty;
        OFF_ExtraDimension3Name = string.Empty;
        OFF_ExtraDimension4Name = string.Empty;
        OFF_ExtraDimension5Name = string.Empty;
        OFF_SMTPServer = string.Empty;
        OFF_SMTPPort = string.Empty;
        OFF_SMTPUsername = string.Empty;
        OFF_SMTPPassword = string.Empty;
        OFF_MsGraphTenantId = string.Empty;
        OFF_MsGraphClientId = string.Empty;
        OFF_MsGraphClientSecret = string.Empty;
        OFF_ContactEmailInv = string.Empty;
        OFF_ContactUrlInv = string.Empty;
        OFF_BankDetailsInv = string.Empty;
        OFF_OfficeDetailsInv = string.Empty;
        OFF_SapId = string.Empty;
        OFF_SMSPassword = string.Empty;
        OFF_SMSId = string.Empty;
        OFF_SMSSender = string.Empty;
        OFF_DefaultPhonePrefix = string.Empty;
        OFF_SieCustomer = string.Empty;
        OFF_SieTransactionId = string.Empty;
        OFF_SieDate = string.Empty;
        OFF_SieEconomicUnit1 = string.Empty;
        OFF_SieEconomicUnit2 = string.Empty;
        OFF_SieEconomicUnit3 = string.Empty;
        OFF_SieEconomicUnit4 = string.Empty;
        OFF_SieEconomicUnit5 = string.Empty;
        OFF_SieRegion = string.Empty;
        OFF_SieVerification = string.Empty;
        OFF_EconomicUnit1Name = string.Empty;
        OFF_EconomicUnit2Name = string.Empty;
        OFF_EconomicUnit3Name = string.Empty;
        OFF_EconomicUnit4Name = string.Empty;
        OFF_EconomicUnit5Name = string.Empty;
        OFF_ExtraId1Name = string.Empty;
        OFF_ExtraId2Name = string.Empty;
        OFF_ExtraId3Name = string.Empty;
        OFF_ExtraId4Name = string.Empty;
        OFF_ExtraId5Name = string.Empty;
        OFF_PackageExtraId1Name = string.Empty;
        OFF_PackageExtraId2Name = string.Empty;
        OFF_PackageExtraId3Name = string.Empty;
        OFF_PackageExtraId4Name = string.Empty;
        OFF_PackageExtraId5Name = string.Empty;
        OFF_InternetBaseUrl = string.Empty;
        OFF_InternetTTMessage = string.Empty;
        OFF_InternetGoogleApiKey = string.Empty;
        OFF_InternetPrivacyPolicyUrl = string.Empty;
        OFF_GoogleAnalyticsKey = string.Empty;
        OFF_InternetEmbedUrl = string.Empty;
        OFF_InternetImageUrl = string.Empty;
        // Sets the base flag directly. OFF_Active would set the same value through its setter.
        IsActive = true;
        OFF_UseHttpSMS = false;
        OFF_UseMigratedPixie = false;
        // Each list is a fresh empty instance, so callers can add to it without a null check on a
        // newly built Office.
        OfficeReports = new List<OfficeReport>();
        RoutingAttributes = new List<RoutingAttribute>();
        RoadTollGroupings = new List<RoadTollGrouping>();
    }

    /// <summary>
    /// Reads only the id and name. A row from a narrower query that returns just those two columns
    /// is enough here, while Load needs every column it names. A missing column makes the DataRow
    /// indexer throw ArgumentException.
    /// </summary>
    public void LoadAsSearchResult(System.Data.DataRow dr)
    {
        // OFF_Id is not declared in this class, so it comes from the base class. The direct cast
        // means the id column must be a non-null int.
        OFF_Id = (int)dr["OFF_Id"];
        // A DBNull name throws here. That is the only reason the name column must be non-null for
        // both loaders.
        OFF_Name = (string)dr["OFF_Name"];
    }

    /// <summary>
    /// Fills the object from a full row. It first reuses LoadAsSearchResult for the id and name,
    /// then assigns the remaining scalar properties column by column. If any cast fails partway,
    /// the properties already assigned keep their new values and the rest keep their old ones.
    /// </summary>
    public void Load(System.Data.DataRow dr)
    {
        // Must stay first because Load does not read OFF_Name itself. Dropping this call would
        // leave the name empty, or stale on a reused instance.
        LoadAsSearchResult(dr);
        // The direct int casts throw InvalidCastException on DBNull or on a non-int boxed value.
        // The row's id columns must match these types exactly.
        OFF_PLI_Id = (int)dr["OFF_PLI_Id"];
        OFF_ITS_Id = (int)dr["OFF_ITS_Id"];
        OFF_IAG_Id = (int)dr["OFF_IAG_Id"];
        OFF_CUC_Id = (int)dr["OFF_CUC_Id"];
        OFF_COU_Id = (int)dr["OFF_COU_Id"];
        OFF_COU_Id_Invoice = (int)dr["OFF_COU_Id_Invoice"];
        OFF_CUR_Id = (int)dr["OFF_CUR_Id"];
        // The first column read through a Util helper. The column is handed over as a raw object
        // and the helper's int result is stored.
        OFF_CII_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_CII_Id"]);
        OFF_MEG_Id = (int)dr["OFF_MEG_Id"];
        OFF_WSS_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_WSS_Id"]);
        OFF_ARG_Id = (int)dr["OFF_ARG_Id"];
        OFF_ASC_Id = (int)dr["OFF_ASC_Id"];
        OFF_TAX_Id = (int)dr["OFF_TAX_Id"];
        OFF_TAX_Id_DirectExpense = (int)dr["OFF_TAX_Id_DirectExpense"];
        OFF_TAX_Id_InvoiceInterest = (int)dr["OFF_TAX_Id_InvoiceInterest"];
        OFF_TAX_Id_InvoiceReminderFee = (int)dr["OFF_TAX_Id_InvoiceReminderFee"];
        OFF_TAX_Id_ReverseConstruction = (int)dr["OFF_TAX_Id_ReverseConstruction"];
        OFF_IPC_Id = (int)dr["OFF_IPC_Id"];
        OFF_PTL_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_PTL_Id"]);
        OFF_IMO_Id = (int)dr["OFF_IMO_Id"];
        OFF_IIR_Id = (int)dr["OFF_IIR_Id"];
        OFF_INU_Id = (int)dr["OFF_INU_Id"];
        OFF_RPA_Id_Employee = (int)dr["OFF_RPA_Id_Employee"];
        OFF_RPA_Id_Supplier = (int)dr["OFF_RPA_Id_Supplier"];
        OFF_RPA_Id_Subcontractor = (int)dr["OFF_RPA_Id_Subcontractor"];
        OFF_ICS_Id = (int)dr["OFF_ICS_Id"];
        OFF_ROG_Id = (int)dr["OFF_ROG_Id"];
        OFF_ADS_Id = (int)dr["OFF_ADS_Id"];
        OFF_ADS_Id_EditorForms = (int)dr["OFF_ADS_Id_EditorForms"];
        OFF_IOS_Id = (int)dr["OFF_IOS_Id"];
        OFF_IOS_Id_Supplier = (int)dr["OFF_IOS_Id_Supplier"];
        OFF_IOS_Id_Employee = (int)dr["OFF_IOS_Id_Employee"];
        OFF_IOS_Id_Vehicle = (int)dr["OFF_IOS_Id_Vehicle"];
        OFF_IOS_Id_Subcontractor = (int)dr["OFF_IOS_Id_Subcontractor"];
        OFF_IOS_Id_Terminal = (int)dr["OFF_IOS_Id_Terminal"];
        OFF_INT_Id = (int)dr["OFF_INT_Id"];
        OFF_MRT_Id = (int)dr["OFF_MRT_Id"];
        OFF_CAC_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_CAC_Id"]);
        OFF_GZC_Id_Queue = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GZC_Id_Queue"]);
        OFF_USR_Id_Internet = (int)dr["OFF_USR_Id_Internet"];
        OFF_USR_Id_MDC = (int)dr["OFF_USR_Id_MDC"];
        OFF_USR_Id_ExternalMessaging = (int)dr["OFF_USR_Id_ExternalMessaging"];
        OFF_USR_Id_System = (int)dr["OFF_USR_Id_System"];
        OFF_USR_Id_TerminalApplication = (int)dr["OFF_USR_Id_TerminalApplication"];
        OFF_OCR_Id = (int)dr["OFF_OCR_Id"];
        OFF_PAI_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_PAI_Id"]);
        OFF_FEG_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_FEG_Id"]);
        OFF_CEG_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_CEG_Id"]);
        OFF_BAA_Id_AutomaticPayment = (int)dr["OFF_BAA_Id_AutomaticPayment"];
        OFF_BAT_Id_AutomaticPayment = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_BAT_Id_AutomaticPayment"]);
        OFF_BAT_Id_NegativeSupplierBills = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_BAT_Id_NegativeSupplierBills"]);
        OFF_DIA_Id_Spacebar = (int)dr["OFF_DIA_Id_Spacebar"];
        OFF_DIA_Id_Enter = (int)dr["OFF_DIA_Id_Enter"];
        OFF_SCS_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_SCS_Id"]);
        OFF_ACM_Id = (int)dr["OFF_ACM_Id"];
        OFF_ACT_Id = (int)dr["OFF_ACT_Id"];
        OFF_WCA_Id = (int)dr["OFF_WCA_Id"];
        OFF_REG_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_REG_Id"]);
        OFF_TRA_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_TRA_Id"]);
        OFF_CUS_Id_FreightBillScanAutoCreate = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_CUS_Id_FreightBillScanAutoCreate"]);
        OFF_GIP_Id_Map = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_Map"]);
        OFF_GIP_Id_AddressLocation = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_AddressLocation"]);
        OFF_GIP_Id_Distance = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_Distance"]);
        OFF_GIP_Id_Routing = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_Routing"]);
        OFF_GIP_Id_MultiRouting = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_MultiRouting"]);
        OFF_OFF_Id_AutoDispatch = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_OFF_Id_AutoDispatch"]);
        OFF_VHC_Id_AutoDispatch = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_VHC_Id_AutoDispatch"]);
        OFF_EMP_Id_AutoDispatch = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_EMP_Id_AutoDispatch"]);
        OFF_SCO_Id_AutoDispatch = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_SCO_Id_AutoDispatch"]);
        OFF_PCA_Id_FreightBill = (int)dr["OFF_PCA_Id_FreightBill"];
        OFF_PCA_Id_PackageId = (int)dr["OFF_PCA_Id_PackageId"];
        OFF_PAT_Id_WeightCorrection = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_PAT_Id_WeightCorrection"]);
        OFF_PIE_Id_FreightBill = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_PIE_Id_FreightBill"]);
        OFF_PIE_Id_PackageId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_PIE_Id_PackageId"]);
        OFF_OCT_Id_Inscan = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_OCT_Id_Inscan"]);
        OFF_STS_Id_WarnIfOtherResourceOnOutScan = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_STS_Id_WarnIfOtherResourceOnOutScan"]);
        OFF_STS_Id_WarnIfOtherResourceOnPickupScan = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_STS_Id_WarnIfOtherResourceOnPickupScan"]);
        OFF_STS_Id_BlockIfOtherResourceOnOutScan = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_STS_Id_BlockIfOtherResourceOnOutScan"]);
        OFF_STS_Id_BlockIfOtherResourceOnPickupScan = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_STS_Id_BlockIfOtherResourceOnPickupScan"]);
        OFF_CNT_Id = (int)dr["OFF_CNT_Id"];
        OFF_IMG_Id_Small = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_IMG_Id_Small"]);
        OFF_IMG_Id_Large = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_IMG_Id_Large"]);
        OFF_IMG_Id_Internet = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_IMG_Id_Internet"]);
        OFF_IMG_Id_BackgroundInternet = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_IMG_Id_BackgroundInternet"]);
        OFF_ROS_Id_Auto = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_ROS_Id_Auto"]);
        OFF_ROS_Id_AutoMultiRouting = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_ROS_Id_AutoMultiRouting"]);
        // The bool block uses direct casts throughout, except for the two nullable flags read
        // through CheckForNullableBool further down.
        OFF_UpdateCollectionFreights = (bool)dr["OFF_UpdateCollectionFreights"];
        OFF_CheckCreditForPayers = (bool)dr["OFF_CheckCreditForPayers"];
        OFF_UseScheduledPlanning = (bool)dr["OFF_UseScheduledPlanning"];
        OFF_UseContainerPlanning = (bool)dr["OFF_UseContainerPlanning"];
        OFF_UseQueue = (bool)dr["OFF_UseQueue"];
        OFF_GroupQueueByVehicleType = (bool)dr["OFF_GroupQueueByVehicleType"];
        OFF_GroupQueueByZone = (bool)dr["OFF_GroupQueueByZone"];
        OFF_GroupQueueByRegion = (bool)dr["OFF_GroupQueueByRegion"];
        OFF_ValidateMobileDeviceOrders = (bool)dr["OFF_ValidateMobileDeviceOrders"];
        OFF_ValidateEdiOrders = (bool)dr["OFF_ValidateEdiOrders"];
        OFF_GiveAutoDispatchDeliveryPointsToLineHaul = (bool)dr["OFF_GiveAutoDispatchDeliveryPointsToLineHaul"];
        OFF_GiveAutoDispatchPickupPointsToLineHaul = (bool)dr["OFF_GiveAutoDispatchPickupPointsToLineHaul"];
        OFF_ValidOrder = (bool)dr["OFF_ValidOrder"];
        OFF_ReadyForInvoicing = (bool)dr["OFF_ReadyForInvoicing"];
        OFF_NotToBeInvoiced = (bool)dr["OFF_NotToBeInvoiced"];
        OFF_NotToBeCredited = (bool)dr["OFF_NotToBeCredited"];
        // The helper returns a bool? that goes into the nullable property, so a database null can
        // be kept as null here instead of failing a cast.
        OFF_IncludeInStatistics = Cyritia.Main.Utility.Util.CheckForNullableBool(dr["OFF_IncludeInStatistics"]);
        OFF_HideUntilScanned = Cyritia.Main.Utility.Util.CheckForNullableBool(dr["OFF_HideUntilScanned"]);
        OFF_ResetOrderDateOnFirstScan = (bool)dr["OFF_ResetOrderDateOnFirstScan"];
        OFF_ConsolidateOnInScan = (bool)dr["OFF_ConsolidateOnInScan"];
        OFF_DoNotExpectPOD = (bool)dr["OFF_DoNotExpectPOD"];
        OFF_NoEDIExportToTerminal = (bool)dr["OFF_NoEDIExportToTerminal"];
        OFF_KeepValidOrder = (bool)dr["OFF_KeepValidOrder"];
        OFF_KeepReadyForInvoicing = (bool)dr["OFF_KeepReadyForInvoicing"];
        OFF_KeepNotToBeInvoiced = (bool)dr["OFF_KeepNotToBeInvoiced"];
        OFF_KeepNotToBeCredited = (bool)dr["OFF_KeepNotToBeCredited"];
        OFF_KeepIncludeInStatistics = (bool)dr["OFF_KeepIncludeInStatistics"];
        OFF_KeepHideUntilScanned = (bool)dr["OFF_KeepHideUntilScanned"];
        OFF_KeepResetOrderDateOnScan = (bool)dr["OFF_KeepResetOrderDateOnScan"];
        OFF_KeepConsolidateOnInScan = (bool)dr["OFF_KeepConsolidateOnInScan"];
        OFF_KeepDoNotExpectPOD = (bool)dr["OFF_KeepDoNotExpectPOD"];
        OFF_KeepNoEDIExportToTerminal = (bool)dr["OFF_KeepNoEDIExportToTerminal"];
        OFF_KeepFreightBill = (bool)dr["OFF_KeepFreightBill"];
        OFF_KeepSendersRef = (bool)dr["OFF_KeepSendersRef"];
        OFF_KeepReceiversRef = (bool)dr["OFF_KeepReceiversRef"];
        OFF_KeepSendersInfo = (bool)dr["OFF_KeepSendersInfo"];
        OFF_KeepReceiversInfo = (bool)dr["OFF_KeepReceiversInfo"];
        OFF_KeepGoodsType = (bool)dr["OFF_KeepGoodsType"];
        OFF_KeepRegion = (bool)dr["OFF_KeepRegion"];
        OFF_KeepTrail = (bool)dr["OFF_KeepTrail"];
        OFF_KeepLooseItems = (bool)dr["OFF_KeepLooseItems"];
        OFF_KeepExtraId1 = (bool)dr["OFF_KeepExtraId1"];
        OFF_KeepExtraId2 = (bool)dr["OFF_KeepExtraId2"];
        OFF_KeepExtraId3 = (bool)dr["OFF_KeepExtraId3"];
        OFF_KeepExtraId4 = (bool)dr["OFF_KeepExtraId4"];
        OFF_KeepExtraId5 = (bool)dr["OFF_KeepExtraId5"];
        OFF_IncludeInterestInv = (bool)dr["OFF_IncludeInterestInv"];
        OFF_ApplyReminderFeeInv = (bool)dr["OFF_ApplyReminderFeeInv"];
        OFF_SortOnLastNameInResourcePicker = (bool)dr["OFF_SortOnLastNameInResourcePicker"];
        OFF_NoPrivateMessages = (bool)dr["OFF_NoPrivateMessages"];
        OFF_ConstructionCompany = (bool)dr["OFF_ConstructionCompany"];
        OFF_SeparateConstructionInvoices = (bool)dr["OFF_SeparateConstructionInvoices"];
        OFF_SkipLoadingCreditNoteYearlySummaries = (bool)dr["OFF_SkipLoadingCreditNoteYearlySummaries"];
        OFF_IncludeLengthDigitInOcrNumber = (bool)dr["OFF_IncludeLengthDigitInOcrNumber"];
        OFF_InvoicePricesIncludeFuelExtra = (bool)dr["OFF_InvoicePricesIncludeFuelExtra"];
        OFF_InvoicePricesIncludeCurrencyExtra = (bool)dr["OFF_InvoicePricesIncludeCurrencyExtra"];
        OFF_InvoicePricesIncludeDeliveryOptions = (bool)dr["OFF_InvoicePricesIncludeDeliveryOptions"];
        OFF_SupplierBillPricesIncludeFuelExtra = (bool)dr["OFF_SupplierBillPricesIncludeFuelExtra"];
        OFF_SupplierBillPricesIncludeCurrencyExtra = (bool)dr["OFF_SupplierBillPricesIncludeCurrencyExtra"];
        OFF_SupplierBillBeforeInvoice = (bool)dr["OFF_SupplierBillBeforeInvoice"];
        OFF_SupplierBillOnlyAfterPaidInvoice = (bool)dr["OFF_SupplierBillOnlyAfterPaidInvoice"];
        OFF_InvoiceNegativePriceItemsAsCorrections = (bool)dr["OFF_InvoiceNegativePriceItemsAsCorrections"];
        OFF_AllowPackageChangeInvoiceClosed = (bool)dr["OFF_AllowPackageChangeInvoiceClosed"];
        OFF_GrossCalculationFuelExtraSupplierBill = (bool)dr["OFF_GrossCalculationFuelExtraSupplierBill"];
        OFF_GrossCalculationCurrencyExtraSupplierBill = (bool)dr["OFF_GrossCalculationCurrencyExtraSupplierBill"];
        OFF_LockOrderOnInvoiceStatus = (bool)dr["OFF_LockOrderOnInvoiceStatus"];
        OFF_AutoPayCreditNotes = (bool)dr["OFF_AutoPayCreditNotes"];
        OFF_ShowCurrentOfficeInternetOrdersOnly = (bool)dr["OFF_ShowCurrentOfficeInternetOrdersOnly"];
        OFF_LookupCurrentOfficeResourcesOnly = (bool)dr["OFF_LookupCurrentOfficeResourcesOnly"];
        OFF_ManualInvoiceDateWhenCreate = (bool)dr["OFF_ManualInvoiceDateWhenCreate"];
        OFF_SpawnNewOrderOnScanMissingPackage = (bool)dr["OFF_SpawnNewOrderOnScanMissingPackage"];
        OFF_DispatchAllowVehicleAndDriverIndependently = (bool)dr["OFF_DispatchAllowVehicleAndDriverIndependently"];
        OFF_DispatchConnectShipmentsByVehicle = (bool)dr["OFF_DispatchConnectShipmentsByVehicle"];
        OFF_DispatchConnectShipmentsByDriver = (bool)dr["OFF_DispatchConnectShipmentsByDriver"];
        OFF_CheckReadyForInvoicingPendingChanges = (bool)dr["OFF_CheckReadyForInvoicingPendingChanges"];
        OFF_UncheckReadyForInvoicingOnAddServiceAdded = (bool)dr["OFF_UncheckReadyForInvoicingOnAddServiceAdded"];
        OFF_UncheckReadyForInvoicingOnPriceItemAdded = (bool)dr["OFF_UncheckReadyForInvoicingOnPriceItemAdded"];
        OFF_GenerateFreightBillNumberScheduledOrders = (bool)dr["OFF_GenerateFreightBillNumberScheduledOrders"];
        OFF_GeneratePackageIdScheduledOrders = (bool)dr["OFF_GeneratePackageIdScheduledOrders"];
        OFF_UseCurrentVatCorrections = (bool)dr["OFF_UseCurrentVatCorrections"];
        OFF_UseNextWorkingDayAsPodDate = (bool)dr["OFF_UseNextWorkingDayAsPodDate"];
        OFF_SeparateInvoiceNumbersForRegions = (bool)dr["OFF_SeparateInvoiceNumbersForRegions"];
        OFF_SendInternetOrderConfirmation = (bool)dr["OFF_SendInternetOrderConfirmation"];
        OFF_LogOrderViewing = (bool)dr["OFF_LogOrderViewing"];
        OFF_CreatePriceItemsAutoPricing = (bool)dr["OFF_CreatePriceItemsAutoPricing"];
        OFF_FreightBillScanAutoCreateOrder = (bool)dr["OFF_FreightBillScanAutoCreateOrder"];
        OFF_SendPushMessagesToMobileDevices = (bool)dr["OFF_SendPushMessagesToMobileDevices"];
        OFF_NoWrongLocationScans = (bool)dr["OFF_NoWrongLocationScans"];
        OFF_SplitShipmentDuringTerminalScan = (bool)dr["OFF_SplitShipmentDuringTerminalScan"];
        OFF_AlwaysUpdateScanStatus = (bool)dr["OFF_AlwaysUpdateScanStatus"];
        OFF_LockConsecutiveShipments = (bool)dr["OFF_LockConsecutiveShipments"];
        OFF_SetResourceOnNewPriceItemFromMdc = (bool)dr["OFF_SetResourceOnNewPriceItemFromMdc"];
        OFF_EnableInternalCustomers = (bool)dr["OFF_EnableInternalCustomers"];
        OFF_PackageScanSetStatusOnFinalDelivery = (bool)dr["OFF_PackageScanSetStatusOnFinalDelivery"];
        OFF_FreightBillScanSetStatusOnFinalDelivery = (bool)dr["OFF_FreightBillScanSetStatusOnFinalDelivery"];
        OFF_BlockDeliveryScanningWrongShipment = (bool)dr["OFF_BlockDeliveryScanningWrongShipment"];
        OFF_NoResetOrderDateAfterStatusChange = (bool)dr["OFF_NoResetOrderDateAfterStatusChange"];
        OFF_AutoDispatchExistingOrdersOnServiceChanged = (bool)dr["OFF_AutoDispatchExistingOrdersOnServiceChanged"];
        OFF_BalanceSharingFactorsUsingDistance = (bool)dr["OFF_BalanceSharingFactorsUsingDistance"];
        OFF_InvoiceShowFromDate = (bool)dr["OFF_InvoiceShowFromDate"];
        OFF_InvoiceShowAccountingDate = (bool)dr["OFF_InvoiceShowAccountingDate"];
        OFF_ShowSplitShipmentWindow = (bool)dr["OFF_ShowSplitShipmentWindow"];
        OFF_ShowSplitShipmentHeadShipment = (bool)dr["OFF_ShowSplitShipmentHeadShipment"];
        OFF_AllowToRecalculateETAAutomatically = (bool)dr["OFF_AllowToRecalculateETAAutomatically"];
        OFF_AllowToRecalculateRouteAutomatically = (bool)dr["OFF_AllowToRecalculateRouteAutomatically"];
        OFF_AllowAutomaticMultiRouting = (bool)dr["OFF_AllowAutomaticMultiRouting"];
        OFF_DontClearSortOrderOnResourceChange = (bool)dr["OFF_DontClearSortOrderOnResourceChange"];
        OFF_SelectDispatchDataFilterRegionAtStartup = (bool)dr["OFF_SelectDispatchDataFilterRegionAtStartup"];
        OFF_SeparateNoFuelExtra = (bool)dr["OFF_SeparateNoFuelExtra"];
        // String columns from here are read by direct cast. They replace the empty strings the
        // constructor set, and a DBNull in any of them throws.
        OFF_InternetName = (string)dr["OFF_InternetName"];
        OFF_Code = (string)dr["OFF_Code"];
        OFF_OrgNo = (string)dr["OFF_OrgNo"];
        OFF_BoardLocation = (string)dr["OFF_BoardLocation"];
        OFF_AccountNoBG = (string)dr["OFF_AccountNoBG"];
        OFF_AccountNoPG = (string)dr["OFF_AccountNoPG"];
        OFF_VATNumber = (string)dr["OFF_VATNumber"];
        OFF_OVTNumber = (string)dr["OFF_OVTNumber"];
        OFF_IBAN = (string)dr["OFF_IBAN"];
        OFF_BIC = (string)dr["OFF_BIC"];
        OFF_InvText = (string)dr["OFF_InvText"];
        OFF_EmailAddress = (string)dr["OFF_EmailAddress"];
        OFF_EmailAddressCc = (string)dr["OFF_EmailAddressCc"];
        OFF_EmailAddressDispatch = (string)dr["OFF_EmailAddressDispatch"];
        OFF_PhoneNo = (string)dr["OFF_PhoneNo"];
        OFF_PhoneNoDispatch = (string)dr["OFF_PhoneNoDispatch"];
        OFF_FaxNo = (string)dr["OFF_FaxNo"];
        // An exact decimal unbox. A numeric column delivered as a different CLR type would fail
        // here even when non-null.
        OFF_AcceptedPaymentDifference = (decimal)dr["OFF_AcceptedPaymentDifference"];
        OFF_AddressHistoryDays = (int)dr["OFF_AddressHistoryDays"];
        // Nullable columns go through CheckForNullableInteger, whose int? result can carry null
        // into these properties.
        OFF_CustomerNumberMin = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["OFF_CustomerNumberMin"]);
        OFF_CustomerNumberMax = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["OFF_CustomerNumberMax"]);
        OFF_AutoDispatchDepth = (int)dr["OFF_AutoDispatchDepth"];
        OFF_AutoDispatchRouteInstanceDays = (int)dr["OFF_AutoDispatchRouteInstanceDays"];
        OFF_ExtraDispatchCleanupDays = (int)dr["OFF_ExtraDispatchCleanupDays"];
        OFF_ExtraDispatchCleanupDaysWithoutPOD = (int)dr["OFF_ExtraDispatchCleanupDaysWithoutPOD"];
        OFF_ExtraDispatchDeepCleanupDays = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["OFF_ExtraDispatchDeepCleanupDays"]);
        OFF_ExtraDaysToKeepReadFreeTextMessageInDispatch = (int)dr["OFF_ExtraDaysToKeepReadFreeTextMessageInDispatch"];
        OFF_RoutingAvoidFerries = (int)dr["OFF_RoutingAvoidFerries"];
        OFF_RoutingOptimization = (int)dr["OFF_RoutingOptimization"];
        OFF_AddrLine1Inv = (string)dr["OFF_AddrLine1Inv"];
        OFF_AddrLine2Inv = (string)dr["OFF_AddrLine2Inv"];
        OFF_AddrLine3Inv = (string)dr["OFF_AddrLine3Inv"];
        OFF_CompanyInv = (string)dr["OFF_CompanyInv"];
        OFF_StreetInv = (string)dr["OFF_StreetInv"];
        OFF_StreetNoInv = (string)dr["OFF_StreetNoInv"];
        OFF_CityInv = (string)dr["OFF_CityInv"];
        OFF_StateInv = (string)dr["OFF_StateInv"];
        OFF_ZipCodeInv = (string)dr["OFF_ZipCodeInv"];
        OFF_NameInv = (string)dr["OFF_NameInv"];
        OFF_RemarkTimeInv = (string)dr["OFF_RemarkTimeInv"];
        OFF_InvoiceReference = (string)dr["OFF_InvoiceReference"];
        OFF_ContactPhoneInv = (string)dr["OFF_ContactPhoneInv"];
        OFF_ContactFaxInv = (string)dr["OFF_ContactFaxInv"];
        OFF_ExtraDimension1Name = (string)dr["OFF_ExtraDimension1Name"];
        OFF_ExtraDimension2Name = (string)dr["OFF_ExtraDimension2Name"];
        OFF_ExtraDimension3Name = (string)dr["OFF_ExtraDimension3Name"];
        OFF_ExtraDimension4Name = (string)dr["OFF_ExtraDimension4Name"];
        OFF_ExtraDimension5Name = (string)dr["OFF_ExtraDimension5Name"];
        OFF_SMTPServer = (string)dr["OFF_SMTPServer"];
        OFF_SMTPPort = (string)dr["OFF_SMTPPort"];
        OFF_SMTPUsername = (string)dr["OFF_SMTPUsername"];
        OFF_SMTPPassword = (string)dr["OFF_SMTPPassword"];
        OFF_SMTPEnableSSL = (bool)dr["OFF_SMTPEnableSSL"];
        OFF_SMTPLog = (bool)dr["OFF_SMTPLog"];
        OFF_MsGraphTenantId = (string)dr["OFF_MsGraphTenantId"];
        OFF_MsGraphClientId = (string)dr["OFF_MsGraphClientId"];
        OFF_MsGraphClientSecret = (string)dr["OFF_MsGraphClientSecret"];
        OFF_MsGraphUseDraftBeforeSending = (bool)dr["OFF_MsGraphUseDraftBeforeSending"];
        OFF_MsGraphSaveSentMails = (bool)dr["OFF_MsGraphSaveSentMails"];
        OFF_UseHttpSMS = (bool)dr["OFF_UseHttpSMS"];
        OFF_UseMigratedPixie = (bool)dr["OFF_UseMigratedPixie"];
        OFF_ContactEmailInv = (string)dr["OFF_ContactEmailInv"];
        OFF_ContactUrlInv = (string)dr["OFF_ContactUrlInv"];
        OFF_BankDetailsInv = (string)dr["OFF_BankDetailsInv"];
        OFF_OfficeDetailsInv = (string)dr["OFF_OfficeDetailsInv"];
        OFF_SapId = (string)dr["OFF_SapId"];
        OFF_SMSPassword = (string)dr["OFF_SMSPassword"];
        OFF_SMSId = (string)dr["OFF_SMSId"];
        OFF_SMSSender = (string)dr["OFF_SMSSender"];
        OFF_DefaultPhonePrefix = (string)dr["OFF_DefaultPhonePrefix"];
        // The SMS time window is read among the SMS strings, not with the other NodaTime values
        // near the end; only the column names tie each value to its property.
        OFF_EarliestSMSTime = Cyritia.Main.Utility.Util.CheckForNullableLocalTime(dr["OFF_EarliestSMSTime"]);
        OFF_LatestSMSTime = Cyritia.Main.Utility.Util.CheckForNullableLocalTime(dr["OFF_LatestSMSTime"]);
        OFF_SieCustomer = (string)dr["OFF_SieCustomer"];
        OFF_SieTransactionId = (string)dr["OFF_SieTransactionId"];
        OFF_SieDate = (string)dr["OFF_SieDate"];
        OFF_SieEconomicUnit1 = (string)dr["OFF_SieEconomicUnit1"];
        OFF_SieEconomicUnit2 = (string)dr["OFF_SieEconomicUnit2"];
        OFF_SieEconomicUnit3 = (string)dr["OFF_SieEconomicUnit3"];
        OFF_SieEconomicUnit4 = (string)dr["OFF_SieEconomicUnit4"];
        OFF_SieEconomicUnit5 = (string)dr["OFF_SieEconomicUnit5"];
        OFF_SieRegion = (string)dr["OFF_SieRegion"];
        OFF_SieVerification = (string)dr["OFF_SieVerification"];
        OFF_EconomicUnit1Name = (string)dr["OFF_EconomicUnit1Name"];
        OFF_EconomicUnit2Name = (string)dr["OFF_EconomicUnit2Name"];
        OFF_EconomicUnit3Name = (string)dr["OFF_EconomicUnit3Name"];
        OFF_EconomicUnit4Name = (string)dr["OFF_EconomicUnit4Name"];
        OFF_EconomicUnit5Name = (string)dr["OFF_EconomicUnit5Name"];
        OFF_ExtraId1Name = (string)dr["OFF_ExtraId1Name"];
        OFF_ExtraId2Name = (string)dr["OFF_ExtraId2Name"];
        OFF_ExtraId3Name = (string)dr["OFF_ExtraId3Name"];
        OFF_ExtraId4Name = (string)dr["OFF_ExtraId4Name"];
        OFF_ExtraId5Name = (string)dr["OFF_ExtraId5Name"];
        OFF_PackageExtraId1Name = (string)dr["OFF_PackageExtraId1Name"];
        OFF_PackageExtraId2Name = (string)dr["OFF_PackageExtraId2Name"];
        OFF_PackageExtraId3Name = (string)dr["OFF_PackageExtraId3Name"];
        OFF_PackageExtraId4Name = (string)dr["OFF_PackageExtraId4Name"];
        OFF_PackageExtraId5Name = (string)dr["OFF_PackageExtraId5Name"];
        // Both dates go through the nullable LocalDate helper, so a null column can stay null on
        // the property.
        OFF_InvoiceDateNotBefore = Cyritia.Main.Utility.Util.CheckForNullableLocalDate(dr["OFF_InvoiceDateNotBefore"]);
        OFF_PaymentDateNotBefore = Cyritia.Main.Utility.Util.CheckForNullableLocalDate(dr["OFF_PaymentDateNotBefore"]);
        // The only non-nullable NodaTime property, filled through the non-nullable LocalTime
        // helper.
        OFF_CutoffTimeWorkStartTime = Cyritia.Main.Utility.Util.CheckForNullLocalTime(dr["OFF_CutoffTimeWorkStartTime"]);
        OFF_LiveStatisticsInterval = (int)dr["OFF_LiveStatisticsInterval"];
        OFF_PackageMissingTimeout = (int)dr["OFF_PackageMissingTimeout"];
        OFF_TerminalWorkTimeout = (int)dr["OFF_TerminalWorkTimeout"];
        OFF_TerminalLogonAsHub = (bool)dr["OFF_TerminalLogonAsHub"];
        // Uses the same int helper as the nullable-column ids above, not a direct cast.
        OFF_TerminalCurrentBatchId = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_TerminalCurrentBatchId"]);
        OFF_EarlyPrintOnInScan = (bool)dr["OFF_EarlyPrintOnInScan"];
        OFF_ScalePrintoutsToPrintArea = (bool)dr["OFF_ScalePrintoutsToPrintArea"];
        // Direct decimal unboxes, so both offset columns must be non-null decimals.
        OFF_OffsetPrintoutsX = (decimal)dr["OFF_OffsetPrintoutsX"];
        OFF_OffsetPrintoutsY = (decimal)dr["OFF_OffsetPrintoutsY"];
        // The fallback coordinates are read separately through the nullable decimal helper. Load
        // does not check that they are set together.
        OFF_RoutingFallbackLocationLongitude = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["OFF_RoutingFallbackLocationLongitude"]);
        OFF_RoutingFallbackLocationLatitude = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["OFF_RoutingFallbackLocationLatitude"]);
        OFF_InternetBaseUrl = (string)dr["OFF_InternetBaseUrl"];
        OFF_InternetGoogleApiKey = (string)dr["OFF_InternetGoogleApiKey"];
        OFF_InternetPrivacyPolicyUrl = (string)dr["OFF_InternetPrivacyPolicyUrl"];
        OFF_GoogleAnalyticsKey = (string)dr["OFF_GoogleAnalyticsKey"];
        OFF_InternetEmbedUrl = (string)dr["OFF_InternetEmbedUrl"];
        OFF_InternetTTMessage = (string)dr["OFF_InternetTTMessage"];
        OFF_InternetImageUrl = (string)dr["OFF_InternetImageUrl"];
        OFF_InternetShowTTUrl = (bool)dr["OFF_InternetShowTTUrl"];
        OFF_ConsignmentChildrenCostAccounting = (bool)dr["OFF_ConsignmentChildrenCostAccounting"];
        OFF_SetResourceOnArrivalScanIfEmpty = (bool)dr["OFF_SetResourceOnArrivalScanIfEmpty"];
        OFF_NeverWarnIfOtherResourceOnOutScan = (bool)dr["OFF_NeverWarnIfOtherResourceOnOutScan"];
        OFF_NeverWarnIfOtherResourceOnPickupScan = (bool)dr["OFF_NeverWarnIfOtherResourceOnPickupScan"];
        OFF_NeverBlockIfOtherResourceOnOutScan = (bool)dr["OFF_NeverBlockIfOtherResourceOnOutScan"];
        OFF_NeverBlockIfOtherResourceOnPickupScan = (bool)dr["OFF_NeverBlockIfOtherResourceOnPickupScan"];
        // Goes through the OFF_Active setter, so the row's value ends up in the inherited IsActive
        // and replaces the true the constructor set.
        OFF_Active = (bool)dr["OFF_Active"];
        OFF_SplitPackages = (bool)dr["OFF_SplitPackages"];
        OFF_AccountingUseOrderRegion = (bool)dr["OFF_AccountingUseOrderRegion"];
        OFF_AccountingOutputMonthFromOrderDate = (bool)dr["OFF_AccountingOutputMonthFromOrderDate"];
        OFF_AccountingOutputMonthFromConsignment = (bool)dr["OFF_AccountingOutputMonthFromConsignment"];
        OFF_AccountingOutputFreightbillFromConsignment = (bool)dr["OFF_AccountingOutputFreightbillFromConsignment"];
        // The last three numeric values use the nullable int helper. An unset value stays null
        // here, unlike the plain int columns cast earlier.
        OFF_ServiceTimeFirstStopSeconds = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["OFF_ServiceTimeFirstStopSeconds"]);
        OFF_ServiceTimeAdditionalStopSeconds = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["OFF_ServiceTimeAdditionalStopSeconds"]);
        OFF_AddPaymentDaysLateAllow = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["OFF_AddPaymentDaysLateAllow"]);
        OFF_NewWorkingSessionResetsResourcePosition = (bool)dr["OFF_NewWorkingSessionResetsResourcePosition"];
        OFF_InvoiceIncludeUntypedAttachments = (bool)dr["OFF_InvoiceIncludeUntypedAttachments"];
        OFF_UseWeightCorrectionFromTerminalApp = (bool)dr["OFF_UseWeightCorrectionFromTerminalApp"];
        // Runs only after every scalar assignment above, so it sees the object as fully loaded
        // from the row. Any new column read should be added before this call, not after it.
        SetOriginalValues<Office>(null);
    }
}
