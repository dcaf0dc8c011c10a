using System.Data;
using NodaTime;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    /// <summary>
    /// Cached office with its settings, loaded from the rows the server cache returns. Country and
    /// Currency are looked up in the client cache by the office's own ids.
    /// </summary>
    public class Office : SelectableItem, IOffice
    {
        protected readonly ICache _cache;

        private decimal _OFF_AcceptedPaymentDifference;
        private bool _OFF_AccountingUseOrderRegion;
        private bool _OFF_AccountingOutputMonthFromOrderDate;
        private bool _OFF_AccountingOutputMonthFromConsignment;
        private bool _OFF_AccountingOutputFreightbillFromConsignment;
        private string _OFF_AccountNoBG;
        private string _OFF_AccountNoPG;
        private ACM_AutoDispatchCostCalculationMethod _OFF_ACM_Id;
        private ACT_AddressChainTimeSetting _OFF_ACT_Id;
        private int? _OFF_AddPaymentDaysLateAllow;
        private string _OFF_AddrLine1Inv;
        private string _OFF_AddrLine2Inv;
        private string _OFF_AddrLine3Inv;
        private int _OFF_ADS_Id;
        private int _OFF_ADS_Id_EditorForms;
        private bool _OFF_AllowAutomaticMultiRouting;
        private bool _OFF_AllowPackageChangeInvoiceClosed;
        private bool _OFF_AllowToRecalculateETAAutomatically;
        private bool _OFF_AllowToRecalculateRouteAutomatically;
        private bool _OFF_AlwaysUpdateScanStatus;
        private int _OFF_ARG_Id;
        private int _OFF_ASC_Id;
        private int _OFF_AutoDispatchDepth;
        private bool _OFF_AutoDispatchExistingOrdersOnServiceChanged;
        private int _OFF_AutoDispatchRouteInstanceDays;
        private int _OFF_BAA_Id_AutomaticPayment;
        private byte[] _OFF_BackgroundInternetImage;
        private bool _OFF_BalanceSharingFactorsUsingDistance;
        private string _OFF_BankDetailsInv;
        private int _OFF_BAT_Id_AutomaticPayment;
        private int _OFF_BAT_Id_NegativeSupplierBills;
        private string _OFF_BIC;
        private bool _OFF_BlockDeliveryScanningWrongShipment;
        private string _OFF_BoardLocation;
        private CAC_CommissionAccountingType _OFF_CAC_Id;
        private int _OFF_CEG_Id;
        private bool _OFF_CheckCreditForPayers;
        private bool _OFF_CheckReadyForInvoicingPendingChanges;
        private int _OFF_CII_Id;
        private string _OFF_CityInv;
        private int _OFF_CNT_Id;
        private string _OFF_CompanyInv;
        private bool _OFF_ConsignmentChildrenCostAccounting;
        private bool _OFF_ConsolidateOnInScan;
        private bool _OFF_ConstructionCompany;
        private string _OFF_ContactEmailInv;
        private string _OFF_ContactFaxInv;
        private string _OFF_ContactPhoneInv;
        private string _OFF_ContactUrlInv;
        private int _OFF_COU_Id;
        private bool _OFF_CreatePriceItemsAutoPricing;
        private int _OFF_CUC_Id;
        private int _OFF_CUR_Id;
        private int _OFF_CUS_Id_FreightBillScanAutoCreate;
        private LocalTime _OFF_CutoffTimeWorkStartTime;
        private string _OFF_DefaultPhonePrefix;
        private bool _OFF_DispatchAllowVehicleAndDriverIndependently;
        private bool _OFF_DispatchConnectShipmentsByDriver;
        private bool _OFF_DispatchConnectShipmentsByVehicle;
        private bool _OFF_DoNotExpectPOD;
        private bool _OFF_DontClearSortOrderOnResourceChange;
        private LocalTime? _OFF_EarliestSMSTime;
        private bool _OFF_EarlyPrintOnInScan;
        private string _OFF_EconomicUnit1Name;
        private string _OFF_EconomicUnit2Name;
        private string _OFF_EconomicUnit3Name;
        private string _OFF_EconomicUnit4Name;
        private string _OFF_EconomicUnit5Name;
        private string _OFF_EmailAddress;
        private string _OFF_EmailAddressCc;
        private string _OFF_EmailAddressDispatch;
        private int _OFF_EMP_Id_AutoDispatch;
        private bool _OFF_EnableInternalCustomers;
        private string _OFF_ExtraDimension1Name;
        private string _OFF_ExtraDimension2Name;
        private string _OFF_ExtraDimension3Name;
        private string _OFF_ExtraDimension4Name;
        private string _OFF_ExtraDimension5Name;
        private string _OFF_ExtraId1Name;
        private string _OFF_ExtraId2Name;
        private string _OFF_ExtraId3Name;
        private string _OFF_ExtraId4Name;
        private string _OFF_ExtraId5Name;
        private int _OFF_FEG_Id;
        private bool _OFF_FreightBillScanAutoCreateOrder;
        private bool _OFF_FreightBillScanSetStatusOnFinalDelivery;
        private bool _OFF_GenerateFreightBillNumberScheduledOrders;
        private bool _OFF_GeneratePackageIdScheduledOrders;
        private GIP_GISProvider _OFF_GIP_Id_AddressLocation;
        private GIP_GISProvider _OFF_GIP_Id_Distance;
        private GIP_GISProvider _OFF_GIP_Id_Map;
        private GIP_GISProvider _OFF_GIP_Id_MultiRouting;
        private GIP_GISProvider _OFF_GIP_Id_Routing;
        private bool _OFF_GiveAutoDispatchDeliveryPointsToLineHaul;
        private bool _OFF_GiveAutoDispatchPickupPointsToLineHaul;
        private string _OFF_GoogleAnalyticsKey;
        private string _OFF_InternetEmbedUrl;
        private bool _OFF_GrossCalculationCurrencyExtraSupplierBill;
        private bool _OFF_GrossCalculationFuelExtraSupplierBill;
        private bool _OFF_GroupQueueByRegion;
        private bool _OFF_GroupQueueByVehicleType;
        private bool _OFF_GroupQueueByZone;
        private Guid _OFF_Guid;
        private bool _OFF_HasBackgroundInternetImage;
        private bool _OFF_HasInternetImage;
        private bool _OFF_HasLargeImage;
        private bool _OFF_HasSmallImage;
        private bool? _OFF_HideUntilScanned;
        private int _OFF_IAG_Id;
        private string _OFF_IBAN;
        private int _OFF_IIR_Id;
        private int _OFF_IMG_Id_BackgroundInternet;
        private int _OFF_IMG_Id_Internet;
        private int _OFF_IMG_Id_Large;
        private int _OFF_IMG_Id_Small;
        private IMO_InvoicingMode _OFF_IMO_Id;
        private bool? _OFF_IncludeInStatistics;
        private string _OFF_InternetBaseUrl;
        private string _OFF_InternetPrivacyPolicyUrl;
        private string _OFF_InternetGoogleApiKey;
        private byte[] _OFF_InternetImage;
        private string _OFF_InternetImageUrl;
        private string _OFF_InternetName;
        private bool _OFF_InternetShowTTUrl;
        private string _OFF_InternetTTMessage;
        private INU_InvoiceNumberOrder _OFF_INU_Id;
        private LocalDate? _OFF_InvoiceDateNotBefore;
        private bool _OFF_InvoiceIncludeUntypedAttachments;
        private bool _OFF_InvoiceNegativePriceItemsAsCorrections;
        private bool _OFF_InvoicePricesIncludeCurrencyExtra;
        private bool _OFF_InvoicePricesIncludeDeliveryOptions;
        private bool _OFF_InvoicePricesIncludeFuelExtra;
        private string _OFF_InvoiceReference;
        private bool _OFF_InvoiceShowAccountingDate;
        private bool _OFF_InvoiceShowFromDate;
        private string _OFF_InvText;
        private int _OFF_IOS_Id;
        private int _OFF_IOS_Id_Employee;
        private int _OFF_IOS_Id_Subcontractor;
        private int _OFF_IOS_Id_Supplier;
        private int _OFF_IOS_Id_Terminal;
        private int _OFF_IOS_Id_Vehicle;
        private int _OFF_IPC_Id;
        private int _OFF_ITS_Id;
        private bool _OFF_KeepConsolidateOnInScan;
        private bool _OFF_KeepDoNotExpectPOD;
        private bool _OFF_KeepExtraId1;
        private bool _OFF_KeepExtraId2;
        private bool _OFF_KeepExtraId3;
        private bool _OFF_KeepExtraId4;
        private bool _OFF_KeepExtraId5;
        private bool _OFF_KeepFreightBill;
        private bool _OFF_KeepGoodsType;
        private bool _OFF_KeepHideUntilScanned;
        private bool _OFF_KeepIncludeInStatistics;
        private bool _OFF_KeepLooseItems;
        private bool _OFF_KeepNoEDIExportToTerminal;
        private bool _OFF_KeepNotToBeCredited;
        private bool _OFF_KeepNotToBeInvoiced;
        private bool _OFF_KeepReadyForInvoicing;
        private bool _OFF_KeepReceiversInfo;
        private bool _OFF_KeepReceiversRef;
        private bool _OFF_KeepRegion;
        private bool _OFF_KeepResetOrderDateOnScan;
        private bool _OFF_KeepSendersInfo;
        private bool _OFF_KeepSendersRef;
        private bool _OFF_KeepTrail;
        private bool _OFF_KeepValidOrder;
        private byte[] _OFF_LargeImage;
        private LocalTime? _OFF_LatestSMSTime;
        private int _OFF_LiveStatisticsInterval;
        private bool _OFF_LockConsecutiveShipments;
        private bool _OFF_LockOrderOnInvoiceStatus;
        private bool _OFF_LogOrderViewing;
        private bool _OFF_LookupCurrentOfficeResourcesOnly;
        private bool _OFF_ManualInvoiceDateWhenCreate;
        private int _OFF_MEG_Id;
        private MRT_MasterResourceType _OFF_MRT_Id;
        private string _OFF_NameInv;
        private bool _OFF_NewWorkingSessionResetsResourcePosition;
        private bool _OFF_NoEDIExportToTerminal;
        private bool _OFF_NoPrivateMessages;
        private bool _OFF_NoResetOrderDateAfterStatusChange;
        private bool _OFF_NotToBeCredited;
        private bool _OFF_NotToBeInvoiced;
        private bool _OFF_NoWrongLocationScans;
        private int _OFF_OCT_Id_Inscan;
        private int _OFF_OFF_Id_AutoDispatch;
        private string _OFF_OfficeDetailsInv;
        private decimal _OFF_OffsetPrintoutsX;
        private decimal _OFF_OffsetPrintoutsY;
        private string _OFF_OrgNo;
        private string _OFF_OvtNumber;
        private string _OFF_PackageExtraId1Name;
        private string _OFF_PackageExtraId2Name;
        private string _OFF_PackageExtraId3Name;
        private string _OFF_PackageExtraId4Name;
        private string _OFF_PackageExtraId5Name;
        private int _OFF_PackageMissingTimeout;
        private bool _OFF_PackageScanSetStatusOnFinalDelivery;
        private int _OFF_PAI_Id;
        private int _OFF_PAT_Id_WeightCorrection;
        private LocalDate? _OFF_PaymentDateNotBefore;
        private string _OFF_PhoneNo;
        private string _OFF_PhoneNoDispatch;
        private int _OFF_PLI_Id;
        private int _OFF_PTL_Id;
        private bool _OFF_ReadyForInvoicing;
        private int _OFF_REG_Id;
        private string _OFF_RemarkTimeInv;
        private bool _OFF_ResetOrderDateOnFirstScan;
        private int _OFF_ROG_Id;
        private int _OFF_ROS_Id_Auto;
        private int _OFF_ROS_Id_AutoMultiRouting;
        private int _OFF_RoutingAvoidFerries;
        private decimal? _OFF_RoutingFallbackLocationLatitude;
        private decimal? _OFF_RoutingFallbackLocationLongitude;
        private int _OFF_RoutingOptimization;
        private int _OFF_RPA_Id_Employee;
        private int _OFF_RPA_Id_Subcontractor;
        private int _OFF_RPA_Id_Supplier;
        private bool _OFF_ScalePrintoutsToPrintArea;
        private int _OFF_SCO_Id_AutoDispatch;
        private bool _OFF_SelectDispatchDataFilterRegionAtStartup;
        private bool _OFF_SendInternetOrderConfirmation;
        private bool _OFF_SeparateConstructionInvoices;
        private bool _OFF_SeparateInvoiceNumbersForRegions;
        private bool _OFF_SeparateNoFuelExtra;
        private int? _OFF_ServiceTimeAdditionalStopSeconds;
        private int? _OFF_ServiceTimeFirstStopSeconds;
        private bool _OFF_SetResourceOnNewPriceItemFromMdc;
        private bool _OFF_ShowCurrentOfficeInternetOrdersOnly;
        private bool _OFF_ShowSplitShipmentHeadShipment;
        private bool _OFF_ShowSplitShipmentWindow;
        private string _OFF_SieCustomer;
        private string _OFF_SieDate;
        private string _OFF_SieEconomicUnit1;
        private string _OFF_SieEconomicUnit2;
        private string _OFF_SieEconomicUnit3;
        private string _OFF_SieEconomicUnit4;
        private string _OFF_SieEconomicUnit5;
        private string _OFF_SieRegion;
        private string _OFF_SieTransactionId;
        private string _OFF_SieVerification;
        private byte[] _OFF_SmallImage;
        private string _OFF_SMSId;
        private string _OFF_SMSPassword;
        private string _OFF_SMSSender;
        private bool _OFF_SMTPEnableSSL;
        private bool _OFF_SMTPLog;
        private string _OFF_SMTPPassword;
        private int? _OFF_SMTPPort;
        private string _OFF_SMTPServer;
        private string _OFF_SMTPUsername;
        private bool _OFF_SortOnLastNameInResourcePicker;
        private bool _OFF_SpawnNewOrderOnScanMissingPackage;
        private bool _OFF_SplitPackages;
        private bool _OFF_SplitShipmentDuringTerminalScan;
        private string _OFF_StateInv;
        private string _OFF_StreetInv;
        private string _OFF_StreetNoInv;
        private bool _OFF_SupplierBillBeforeInvoice;
        private bool _OFF_SupplierBillOnlyAfterPaidInvoice;
        private bool _OFF_SupplierBillPricesIncludeCurrencyExtra;
        private bool _OFF_SupplierBillPricesIncludeFuelExtra;
        private int _OFF_TAX_Id;
        private int _OFF_TAX_Id_DirectExpense;
        private int _OFF_TAX_Id_InvoiceInterest;
        private int _OFF_TAX_Id_InvoiceReminderFee;
        private int _OFF_TAX_Id_ReverseConstruction;
        private bool _OFF_TerminalLogonAsHub;
        private int _OFF_TerminalWorkTimeout;
        private int _OFF_TRA_Id;
        private bool _OFF_UncheckReadyForInvoicingOnAddServiceAdded;
        private bool _OFF_UncheckReadyForInvoicingOnPriceItemAdded;
        private bool _OFF_UpdateCollectionFreights;
        private bool _OFF_UseContainerPlanning;
        private bool _OFF_UseCurrentVatCorrections;
        private bool _OFF_UseHttpSMS;
        private bool _OFF_UseMigratedPixie;
        private bool _OFF_UseNextWorkingDayAsPodDate;
        private bool _OFF_UseQueue;
        private bool _OFF_UseScheduledPlanning;
        private bool _OFF_UseWeightCorrectionFromTerminalApp;
        private int _OFF_USR_Id_ExternalMessaging;
        private int _OFF_USR_Id_Internet;
        private int _OFF_USR_Id_MDC;
        private int _OFF_USR_Id_System;
        private int _OFF_USR_Id_TerminalApplication;
        private bool _OFF_ValidateEdiOrders;
        private bool _OFF_ValidOrder;
        private string _OFF_VatNumber;
        private int _OFF_VHC_Id_AutoDispatch;
        private int _OFF_WCA_Id;
        private int _OFF_WSS_Id;
        private string _OFF_ZipCodeInv;
        private Guid _SYS_Guid;

        private string _OFF_MsGraphTenantId;
        private string _OFF_MsGraphClientId;
        private string _OFF_MsGraphClientSecret;
        private bool _OFF_MsGraphUseDraftBeforeSending;
        private bool _OFF_MsGraphSaveSentMails;

        public Office(ICache cache)
        {
            _cache = cache;
        }

        public decimal OFF_AcceptedPaymentDifference { get { return _OFF_AcceptedPaymentDifference; } private set { if (_OFF_AcceptedPaymentDifference != value) { _OFF_AcceptedPaymentDifference = value; OnPropertyChanged("OFF_AcceptedPaymentDifference"); } } }
        public bool OFF_AccountingUseOrderRegion { get { return _OFF_AccountingUseOrderRegion; } private set { if (_OFF_AccountingUseOrderRegion != value) { _OFF_AccountingUseOrderRegion = value; OnPropertyChanged("OFF_AccountingUseOrderRegion"); } } }
        public bool OFF_AccountingOutputMonthFromOrderDate { get { return _OFF_AccountingOutputMonthFromOrderDate; } private set { if (_OFF_AccountingOutputMonthFromOrderDate != value) { _OFF_AccountingOutputMonthFromOrderDate = value; OnPropertyChanged("OFF_AccountingOutputMonthFromOrderDate"); } } }
        public bool OFF_AccountingOutputMonthFromConsignment { get { return _OFF_AccountingOutputMonthFromConsignment; } private set { if (_OFF_AccountingOutputMonthFromConsignment != value) { _OFF_AccountingOutputMonthFromConsignment = value; OnPropertyChanged("OFF_AccountingOutputMonthFromConsignment"); } } }
        public bool OFF_AccountingOutputFreightbillFromConsignment { get { return _OFF_AccountingOutputFreightbillFromConsignment; } private set { if (_OFF_AccountingOutputFreightbillFromConsignment != value) { _OFF_AccountingOutputFreightbillFromConsignment = value; OnPropertyChanged("OFF_AccountingOutputFreightbillFromConsignment"); } } }
        public string OFF_AccountNoBG { get { return _OFF_AccountNoBG; } private set { if (_OFF_AccountNoBG != value) { _OFF_AccountNoBG = value; OnPropertyChanged("OFF_AccountNoBG"); } } }
        public string OFF_AccountNoPG { get { return _OFF_AccountNoPG; } private set { if (_OFF_AccountNoPG != value) { _OFF_AccountNoPG = value; OnPropertyChanged("OFF_AccountNoPG"); } } }
        public ACM_AutoDispatchCostCalculationMethod OFF_ACM_Id { get { return _OFF_ACM_Id; } private set { if (_OFF_ACM_Id != value) { _OFF_ACM_Id = value; OnPropertyChanged("OFF_ACM_Id"); } } }
        public ACT_AddressChainTimeSetting OFF_ACT_Id { get { return _OFF_ACT_Id; } private set { if (_OFF_ACT_Id != value) { _OFF_ACT_Id = value; OnPropertyChanged("OFF_ACT_Id"); } } }
        public int? OFF_AddPaymentDaysLateAllow { get { return _OFF_AddPaymentDaysLateAllow; } private set { if (_OFF_AddPaymentDaysLateAllow != value) { _OFF_AddPaymentDaysLateAllow = value; OnPropertyChanged("OFF_AddPaymentDaysLateAllow"); } } }
        public string OFF_AddrLine1Inv { get { return _OFF_AddrLine1Inv; } private set { if (_OFF_AddrLine1Inv != value) { _OFF_AddrLine1Inv = value; OnPropertyChanged("OFF_AddrLine1Inv"); } } }
        public string OFF_AddrLine2Inv { get { return _OFF_AddrLine2Inv; } private set { if (_OFF_AddrLine2Inv != value) { _OFF_AddrLine2Inv = value; OnPropertyChanged("OFF_AddrLine2Inv"); } } }
        public string OFF_AddrLine3Inv { get { return _OFF_AddrLine3Inv; } private set { if (_OFF_AddrLine3Inv != value) { _OFF_AddrLine3Inv = value; OnPropertyChanged("OFF_AddrLine3Inv"); } } }
        public int OFF_ADS_Id { get { return _OFF_ADS_Id; } private set { if (_OFF_ADS_Id != value) { _OFF_ADS_Id = value; OnPropertyChanged("OFF_ADS_Id"); } } }
        public int OFF_ADS_Id_EditorForms { get { return _OFF_ADS_Id_EditorForms; } private set { if (_OFF_ADS_Id_EditorForms != value) { _OFF_ADS_Id_EditorForms = value; OnPropertyChanged("OFF_ADS_Id_EditorForms"); } } }
        public bool OFF_AllowAutomaticMultiRouting { get { return _OFF_AllowAutomaticMultiRouting; } private set { if (_OFF_AllowAutomaticMultiRouting != value) { _OFF_AllowAutomaticMultiRouting = value; OnPropertyChanged("OFF_AllowAutomaticMultiRouting"); } } }
        public bool OFF_AllowPackageChangeInvoiceClosed { get { return _OFF_AllowPackageChangeInvoiceClosed; } private set { if (_OFF_AllowPackageChangeInvoiceClosed != value) { _OFF_AllowPackageChangeInvoiceClosed = value; OnPropertyChanged("OFF_AllowPackageChangeInvoiceClosed"); } } }
        public bool OFF_AllowToRecalculateETAAutomatically { get { return _OFF_AllowToRecalculateETAAutomatically; } private set { if (_OFF_AllowToRecalculateETAAutomatically != value) { _OFF_AllowToRecalculateETAAutomatically = value; OnPropertyChanged("OFF_AllowToRecalculateETAAutomatically"); } } }
        public bool OFF_AllowToRecalculateRouteAutomatically { get { return _OFF_AllowToRecalculateRouteAutomatically; } private set { if (_OFF_AllowToRecalculateRouteAutomatically != value) { _OFF_AllowToRecalculateRouteAutomatically = value; OnPropertyChanged("OFF_AllowToRecalculateRouteAutomatically"); } } }
        public bool OFF_AlwaysUpdateScanStatus { get { return _OFF_AlwaysUpdateScanStatus; } private set { if (_OFF_AlwaysUpdateScanStatus != value) { _OFF_AlwaysUpdateScanStatus = value; OnPropertyChanged("OFF_AlwaysUpdateScanStatus"); } } }
        public int OFF_ARG_Id { get { return _OFF_ARG_Id; } private set { if (_OFF_ARG_Id != value) { _OFF_ARG_Id = value; OnPropertyChanged("OFF_ARG_Id"); } } }
        public int OFF_ASC_Id { get { return _OFF_ASC_Id; } private set { if (_OFF_ASC_Id != value) { _OFF_ASC_Id = value; OnPropertyChanged("OFF_ASC_Id"); } } }
        public int OFF_AutoDispatchDepth { get { return _OFF_AutoDispatchDepth; } private set { if (_OFF_AutoDispatchDepth != value) { _OFF_AutoDispatchDepth = value; OnPropertyChanged("OFF_AutoDispatchDepth"); } } }
        public bool OFF_AutoDispatchExistingOrdersOnServiceChanged { get { return _OFF_AutoDispatchExistingOrdersOnServiceChanged; } private set { if (_OFF_AutoDispatchExistingOrdersOnServiceChanged != value) { _OFF_AutoDispatchExistingOrdersOnServiceChanged = value; OnPropertyChanged("OFF_AutoDispatchExistingOrdersOnServiceChanged"); } } }
        public int OFF_AutoDispatchRouteInstanceDays { get { return _OFF_AutoDispatchRouteInstanceDays; } private set { if (_OFF_AutoDispatchRouteInstanceDays != value) { _OFF_AutoDispatchRouteInstanceDays = value; OnPropertyChanged("OFF_AutoDispatchRouteInstanceDays"); } } }
        public int OFF_BAA_Id_AutomaticPayment { get { return _OFF_BAA_Id_AutomaticPayment; } private set { if (_OFF_BAA_Id_AutomaticPayment != value) { _OFF_BAA_Id_AutomaticPayment = value; OnPropertyChanged("OFF_BAA_Id_AutomaticPayment"); } } }
        public byte[] OFF_BackgroundInternetImage { get { return _OFF_BackgroundInternetImage; } private set { if (_OFF_BackgroundInternetImage != value) { _OFF_BackgroundInternetImage = value; OnPropertyChanged("OFF_BackgroundInternetImage"); } } }
        public bool OFF_BalanceSharingFactorsUsingDistance { get { return _OFF_BalanceSharingFactorsUsingDistance; } private set { if (_OFF_BalanceSharingFactorsUsingDistance != value) { _OFF_BalanceSharingFactorsUsingDistance = value; OnPropertyChanged("OFF_BalanceSharingFactorsUsingDistance"); } } }
        public string OFF_BankDetailsInv { get { return _OFF_BankDetailsInv; } private set { if (_OFF_BankDetailsInv != value) { _OFF_BankDetailsInv = value; OnPropertyChanged("OFF_BankDetailsInv"); } } }
        public int OFF_BAT_Id_AutomaticPayment { get { return _OFF_BAT_Id_AutomaticPayment; } private set { if (_OFF_BAT_Id_AutomaticPayment != value) { _OFF_BAT_Id_AutomaticPayment = value; OnPropertyChanged("OFF_BAT_Id_AutomaticPayment"); } } }
        public int OFF_BAT_Id_NegativeSupplierBills { get { return _OFF_BAT_Id_NegativeSupplierBills; } private set { if (_OFF_BAT_Id_NegativeSupplierBills != value) { _OFF_BAT_Id_NegativeSupplierBills = value; OnPropertyChanged("OFF_BAT_Id_NegativeSupplierBills"); } } }
        public string OFF_BIC { get { return _OFF_BIC; } private set { if (_OFF_BIC != value) { _OFF_BIC = value; OnPropertyChanged("OFF_BIC"); } } }
        public bool OFF_BlockDeliveryScanningWrongShipment { get { return _OFF_BlockDeliveryScanningWrongShipment; } private set { if (_OFF_BlockDeliveryScanningWrongShipment != value) { _OFF_BlockDeliveryScanningWrongShipment = value; OnPropertyChanged("OFF_BlockDeliveryScanningWrongShipment"); } } }
        public string OFF_BoardLocation { get { return _OFF_BoardLocation; } private set { if (_OFF_BoardLocation != value) { _OFF_BoardLocation = value; OnPropertyChanged("OFF_BoardLocation"); } } }
        public CAC_CommissionAccountingType OFF_CAC_Id { get { return _OFF_CAC_Id; } private set { if (_OFF_CAC_Id != value) { _OFF_CAC_Id = value; OnPropertyChanged("OFF_CAC_Id"); } } }
        public int OFF_CEG_Id { get { return _OFF_CEG_Id; } private set { if (_OFF_CEG_Id != value) { _OFF_CEG_Id = value; OnPropertyChanged("OFF_CEG_Id"); } } }
        public bool OFF_CheckCreditForPayers { get { return _OFF_CheckCreditForPayers; } private set { if (_OFF_CheckCreditForPayers != value) { _OFF_CheckCreditForPayers = value; OnPropertyChanged("OFF_CheckCreditForPayers"); } } }
        public bool OFF_CheckReadyForInvoicingPendingChanges { get { return _OFF_CheckReadyForInvoicingPendingChanges; } private set { if (_OFF_CheckReadyForInvoicingPendingChanges != value) { _OFF_CheckReadyForInvoicingPendingChanges = value; OnPropertyChanged("OFF_CheckReadyForInvoicingPendingChanges"); } } }
        public int OFF_CII_Id { get { return _OFF_CII_Id; } private set { if (_OFF_CII_Id != value) { _OFF_CII_Id = value; OnPropertyChanged("OFF_CII_Id"); } } }
        public string OFF_CityInv { get { return _OFF_CityInv; } private set { if (_OFF_CityInv != value) { _OFF_CityInv = value; OnPropertyChanged("OFF_CityInv"); } } }
        public int OFF_CNT_Id { get { return _OFF_CNT_Id; } private set { if (_OFF_CNT_Id != value) { _OFF_CNT_Id = value; OnPropertyChanged("OFF_CNT_Id"); } } }
        public string OFF_Code { get { return Code; } private set { if (Code != value) { Code = value; OnPropertyChanged("OFF_Code"); } } }
        public string OFF_CompanyInv { get { return _OFF_CompanyInv; } private set { if (_OFF_CompanyInv != value) { _OFF_CompanyInv = value; OnPropertyChanged("OFF_CompanyInv"); } } }
        public bool OFF_ConsignmentChildrenCostAccounting { get { return _OFF_ConsignmentChildrenCostAccounting; } private set { if (_OFF_ConsignmentChildrenCostAccounting != value) { _OFF_ConsignmentChildrenCostAccounting = value; OnPropertyChanged("OFF_ConsignmentChildrenCostAccounting"); } } }
        public bool OFF_ConsolidateOnInScan { get { return _OFF_ConsolidateOnInScan; } private set { if (_OFF_ConsolidateOnInScan != value) { _OFF_ConsolidateOnInScan = value; OnPropertyChanged("OFF_ConsolidateOnInScan"); } } }
        public bool OFF_ConstructionCompany { get { return _OFF_ConstructionCompany; } private set { if (_OFF_ConstructionCompany != value) { _OFF_ConstructionCompany = value; OnPropertyChanged("OFF_ConstructionCompany"); } } }
        public string OFF_ContactEmailInv { get { return _OFF_ContactEmailInv; } private set { if (_OFF_ContactEmailInv != value) { _OFF_ContactEmailInv = value; OnPropertyChanged("OFF_ContactEmailInv"); } } }
        public string OFF_ContactFaxInv { get { return _OFF_ContactFaxInv; } private set { if (_OFF_ContactFaxInv != value) { _OFF_ContactFaxInv = value; OnPropertyChanged("OFF_ContactFaxInv"); } } }
        public string OFF_ContactPhoneInv { get { return _OFF_ContactPhoneInv; } private set { if (_OFF_ContactPhoneInv != value) { _OFF_ContactPhoneInv = value; OnPropertyChanged("OFF_ContactPhoneInv"); } } }
        public string OFF_ContactUrlInv { get { return _OFF_ContactUrlInv; } private set { if (_OFF_ContactUrlInv != value) { _OFF_ContactUrlInv = value; OnPropertyChanged("OFF_ContactUrlInv"); } } }
        public int OFF_COU_Id { get { return _OFF_COU_Id; } private set { if (_OFF_COU_Id != value) { _OFF_COU_Id = value; OnPropertyChanged("OFF_COU_Id"); } } }
        public bool OFF_CreatePriceItemsAutoPricing { get { return _OFF_CreatePriceItemsAutoPricing; } private set { if (_OFF_CreatePriceItemsAutoPricing != value) { _OFF_CreatePriceItemsAutoPricing = value; OnPropertyChanged("OFF_CreatePriceItemsAutoPricing"); } } }
        public int OFF_CUC_Id { get { return _OFF_CUC_Id; } private set { if (_OFF_CUC_Id != value) { _OFF_CUC_Id = value; OnPropertyChanged("OFF_CUC_Id"); } } }
        public int OFF_CUR_Id { get { return _OFF_CUR_Id; } private set { if (_OFF_CUR_Id != value) { _OFF_CUR_Id = value; OnPropertyChanged("OFF_CUR_Id"); } } }
        public int OFF_CUS_Id_FreightBillScanAutoCreate { get { return _OFF_CUS_Id_FreightBillScanAutoCreate; } private set { if (_OFF_CUS_Id_FreightBillScanAutoCreate != value) { _OFF_CUS_Id_FreightBillScanAutoCreate = value; OnPropertyChanged("OFF_CUS_Id_FreightBillScanAutoCreate"); } } }
        public LocalTime OFF_CutoffTimeWorkStartTime { get { return _OFF_CutoffTimeWorkStartTime; } private set { if (_OFF_CutoffTimeWorkStartTime != value) { _OFF_CutoffTimeWorkStartTime = value; OnPropertyChanged("OFF_CutoffTimeWorkStartTime"); } } }
        public string OFF_DefaultPhonePrefix { get { return _OFF_DefaultPhonePrefix; } private set { if (_OFF_DefaultPhonePrefix != value) { _OFF_DefaultPhonePrefix = value; OnPropertyChanged("OFF_DefaultPhonePrefix"); } } }
        public bool OFF_DispatchAllowVehicleAndDriverIndependently { get { return _OFF_DispatchAllowVehicleAndDriverIndependently; } private set { if (_OFF_DispatchAllowVehicleAndDriverIndependently != value) { _OFF_DispatchAllowVehicleAndDriverIndependently = value; OnPropertyChanged("OFF_DispatchAllowVehicleAndDriverIndependently"); } } }
        public bool OFF_DispatchConnectShipmentsByDriver { get { return _OFF_DispatchConnectShipmentsByDriver; } private set { if (_OFF_DispatchConnectShipmentsByDriver != value) { _OFF_DispatchConnectShipmentsByDriver = value; OnPropertyChanged("OFF_DispatchConnectShipmentsByDriver"); } } }
        public bool OFF_DispatchConnectShipmentsByVehicle { get { return _OFF_DispatchConnectShipmentsByVehicle; } private set { if (_OFF_DispatchConnectShipmentsByVehicle != value) { _OFF_DispatchConnectShipmentsByVehicle = value; OnPropertyChanged("OFF_DispatchConnectShipmentsByVehicle"); } } }
        public bool OFF_DoNotExpectPOD { get { return _OFF_DoNotExpectPOD; } private set { if (_OFF_DoNotExpectPOD != value) { _OFF_DoNotExpectPOD = value; OnPropertyChanged("OFF_DoNotExpectPOD"); } } }
        public bool OFF_DontClearSortOrderOnResourceChange { get { return _OFF_DontClearSortOrderOnResourceChange; } private set { if (_OFF_DontClearSortOrderOnResourceChange != value) { _OFF_DontClearSortOrderOnResourceChange = value; OnPropertyChanged("OFF_DontClearSortOrderOnResourceChange"); } } }
        public LocalTime? OFF_EarliestSMSTime { get { return _OFF_EarliestSMSTime; } private set { if (_OFF_EarliestSMSTime != value) { _OFF_EarliestSMSTime = value; OnPropertyChanged("OFF_EarliestSMSTime"); } } }
        public bool OFF_EarlyPrintOnInScan { get { return _OFF_EarlyPrintOnInScan; } private set { if (_OFF_EarlyPrintOnInScan != value) { _OFF_EarlyPrintOnInScan = value; OnPropertyChanged("OFF_EarlyPrintOnInScan"); } } }
        public string OFF_EconomicUnit1Name { get { return _OFF_EconomicUnit1Name; } private set { if (_OFF_EconomicUnit1Name != value) { _OFF_EconomicUnit1Name = value; OnPropertyChanged("OFF_EconomicUnit1Name"); } } }
        public string OFF_EconomicUnit2Name { get { return _OFF_EconomicUnit2Name; } private set { if (_OFF_EconomicUnit2Name != value) { _OFF_EconomicUnit2Name = value; OnPropertyChanged("OFF_EconomicUnit2Name"); } } }
        public string OFF_EconomicUnit3Name { get { return _OFF_EconomicUnit3Name; } private set { if (_OFF_EconomicUnit3Name != value) { _OFF_EconomicUnit3Name = value; OnPropertyChanged("OFF_EconomicUnit3Name"); } } }
        public string OFF_EconomicUnit4Name { get { return _OFF_EconomicUnit4Name; } private set { if (_OFF_EconomicUnit4Name != value) { _OFF_EconomicUnit4Name = value; OnPropertyChanged("OFF_EconomicUnit4Name"); } } }
        public string OFF_EconomicUnit5Name { get { return _OFF_EconomicUnit5Name; } private set { if (_OFF_EconomicUnit5Name != value) { _OFF_EconomicUnit5Name = value; OnPropertyChanged("OFF_EconomicUnit5Name"); } } }
        public string OFF_EmailAddress { get { return _OFF_EmailAddress; } private set { if (_OFF_EmailAddress != value) { _OFF_EmailAddress = value; OnPropertyChanged("OFF_EmailAddress"); } } }
        public string OFF_EmailAddressCc { get { return _OFF_EmailAddressCc; } private set { if (_OFF_EmailAddressCc != value) { _OFF_EmailAddressCc = value; OnPropertyChanged("OFF_EmailAddressCc"); } } }
        public string OFF_EmailAddressDispatch { get { return _OFF_EmailAddressDispatch; } private set { if (_OFF_EmailAddressDispatch != value) { _OFF_EmailAddressDispatch = value; OnPropertyChanged("OFF_EmailAddressDispatch"); } } }
        public int OFF_EMP_Id_AutoDispatch { get { return _OFF_EMP_Id_AutoDispatch; } private set { if (_OFF_EMP_Id_AutoDispatch != value) { _OFF_EMP_Id_AutoDispatch = value; OnPropertyChanged("OFF_EMP_Id_AutoDispatch"); } } }
        public bool OFF_EnableInternalCustomers { get { return _OFF_EnableInternalCustomers; } private set { if (_OFF_EnableInternalCustomers != value) { _OFF_EnableInternalCustomers = value; OnPropertyChanged("OFF_EnableInternalCustomers"); } } }
        public string OFF_ExtraDimension1Name { get { return _OFF_ExtraDimension1Name; } private set { if (_OFF_ExtraDimension1Name != value) { _OFF_ExtraDimension1Name = value; OnPropertyChanged("OFF_ExtraDimension1Name"); } } }
        public string OFF_ExtraDimension2Name { get { return _OFF_ExtraDimension2Name; } private set { if (_OFF_ExtraDimension2Name != value) { _OFF_ExtraDimension2Name = value; OnPropertyChanged("OFF_ExtraDimension2Name"); } } }
        public string OFF_ExtraDimension3Name { get { return _OFF_ExtraDimension3Name; } private set { if (_OFF_ExtraDimension3Name != value) { _OFF_ExtraDimension3Name = value; OnPropertyChanged("OFF_ExtraDimension3Name"); } } }
        public string OFF_ExtraDimension4Name { get { return _OFF_ExtraDimension4Name; } private set { if (_OFF_ExtraDimension4Name != value) { _OFF_ExtraDimension4Name = value; OnPropertyChanged("OFF_ExtraDimension4Name"); } } }
        public string OFF_ExtraDimension5Name { get { return _OFF_ExtraDimension5Name; } private set { if (_OFF_ExtraDimension5Name != value) { _OFF_ExtraDimension5Name = value; OnPropertyChanged("OFF_ExtraDimension5Name"); } } }
        public string OFF_ExtraId1Name { get { return _OFF_ExtraId1Name; } private set { if (_OFF_ExtraId1Name != value) { _OFF_ExtraId1Name = value; OnPropertyChanged("OFF_ExtraId1Name"); } } }
        public string OFF_ExtraId2Name { get { return _OFF_ExtraId2Name; } private set { if (_OFF_ExtraId2Name != value) { _OFF_ExtraId2Name = value; OnPropertyChanged("OFF_ExtraId2Name"); } } }
        public string OFF_ExtraId3Name { get { return _OFF_ExtraId3Name; } private set { if (_OFF_ExtraId3Name != value) { _OFF_ExtraId3Name = value; OnPropertyChanged("OFF_ExtraId3Name"); } } }
        public string OFF_ExtraId4Name { get { return _OFF_ExtraId4Name; } private set { if (_OFF_ExtraId4Name != value) { _OFF_ExtraId4Name = value; OnPropertyChanged("OFF_ExtraId4Name"); } } }
        public string OFF_ExtraId5Name { get { return _OFF_ExtraId5Name; } private set { if (_OFF_ExtraId5Name != value) { _OFF_ExtraId5Name = value; OnPropertyChanged("OFF_ExtraId5Name"); } } }
        public int OFF_FEG_Id { get { return _OFF_FEG_Id; } private set { if (_OFF_FEG_Id != value) { _OFF_FEG_Id = value; OnPropertyChanged("OFF_FEG_Id"); } } }
        public bool OFF_FreightBillScanAutoCreateOrder { get { return _OFF_FreightBillScanAutoCreateOrder; } private set { if (_OFF_FreightBillScanAutoCreateOrder != value) { _OFF_FreightBillScanAutoCreateOrder = value; OnPropertyChanged("OFF_FreightBillScanAutoCreateOrder"); } } }
        public bool OFF_FreightBillScanSetStatusOnFinalDelivery { get { return _OFF_FreightBillScanSetStatusOnFinalDelivery; } private set { if (_OFF_FreightBillScanSetStatusOnFinalDelivery != value) { _OFF_FreightBillScanSetStatusOnFinalDelivery = value; OnPropertyChanged("OFF_FreightBillScanSetStatusOnFinalDelivery"); } } }
        public bool OFF_GenerateFreightBillNumberScheduledOrders { get { return _OFF_GenerateFreightBillNumberScheduledOrders; } private set { if (_OFF_GenerateFreightBillNumberScheduledOrders != value) { _OFF_GenerateFreightBillNumberScheduledOrders = value; OnPropertyChanged("OFF_GenerateFreightBillNumberScheduledOrders"); } } }
        public bool OFF_GeneratePackageIdScheduledOrders { get { return _OFF_GeneratePackageIdScheduledOrders; } private set { if (_OFF_GeneratePackageIdScheduledOrders != value) { _OFF_GeneratePackageIdScheduledOrders = value; OnPropertyChanged("OFF_GeneratePackageIdScheduledOrders"); } } }
        public GIP_GISProvider OFF_GIP_Id_AddressLocation { get { return _OFF_GIP_Id_AddressLocation; } private set { if (_OFF_GIP_Id_AddressLocation != value) { _OFF_GIP_Id_AddressLocation = value; OnPropertyChanged("OFF_GIP_Id_AddressLocation"); } } }
        public GIP_GISProvider OFF_GIP_Id_Distance { get { return _OFF_GIP_Id_Distance; } private set { if (_OFF_GIP_Id_Distance != value) { _OFF_GIP_Id_Distance = value; OnPropertyChanged("OFF_GIP_Id_Distance"); } } }
        public GIP_GISProvider OFF_GIP_Id_Map { get { return _OFF_GIP_Id_Map; } private set { if (_OFF_GIP_Id_Map != value) { _OFF_GIP_Id_Map = value; OnPropertyChanged("OFF_GIP_Id_Map"); } } }
        public GIP_GISProvider OFF_GIP_Id_MultiRouting { get { return _OFF_GIP_Id_MultiRouting; } private set { if (_OFF_GIP_Id_MultiRouting != value) { _OFF_GIP_Id_MultiRouting = value; OnPropertyChanged("OFF_GIP_Id_MultiRouting"); } } }
        public GIP_GISProvider OFF_GIP_Id_Routing { get { return _OFF_GIP_Id_Routing; } private set { if (_OFF_GIP_Id_Routing != value) { _OFF_GIP_Id_Routing = value; OnPropertyChanged("OFF_GIP_Id_Routing"); } } }
        public bool OFF_GiveAutoDispatchDeliveryPointsToLineHaul { get { return _OFF_GiveAutoDispatchDeliveryPointsToLineHaul; } private set { if (_OFF_GiveAutoDispatchDeliveryPointsToLineHaul != value) { _OFF_GiveAutoDispatchDeliveryPointsToLineHaul = value; OnPropertyChanged("OFF_GiveAutoDispatchDeliveryPointsToLineHaul"); } } }
        public bool OFF_GiveAutoDispatchPickupPointsToLineHaul { get { return _OFF_GiveAutoDispatchPickupPointsToLineHaul; } private set { if (_OFF_GiveAutoDispatchPickupPointsToLineHaul != value) { _OFF_GiveAutoDispatchPickupPointsToLineHaul = value; OnPropertyChanged("OFF_GiveAutoDispatchPickupPointsToLineHaul"); } } }
        public string OFF_GoogleAnalyticsKey { get { return _OFF_GoogleAnalyticsKey; } private set { if (_OFF_GoogleAnalyticsKey != value) { _OFF_GoogleAnalyticsKey = value; OnPropertyChanged("OFF_GoogleAnalyticsKey"); } } }
        public string OFF_InternetEmbedUrl { get { return _OFF_InternetEmbedUrl; } private set { if (_OFF_InternetEmbedUrl != value) { _OFF_InternetEmbedUrl = value; OnPropertyChanged("OFF_InternetEmbedUrl"); } } }
        public bool OFF_GrossCalculationCurrencyExtraSupplierBill { get { return _OFF_GrossCalculationCurrencyExtraSupplierBill; } private set { if (_OFF_GrossCalculationCurrencyExtraSupplierBill != value) { _OFF_GrossCalculationCurrencyExtraSupplierBill = value; OnPropertyChanged("OFF_GrossCalculationCurrencyExtraSupplierBill"); } } }
        public bool OFF_GrossCalculationFuelExtraSupplierBill { get { return _OFF_GrossCalculationFuelExtraSupplierBill; } private set { if (_OFF_GrossCalculationFuelExtraSupplierBill != value) { _OFF_GrossCalculationFuelExtraSupplierBill = value; OnPropertyChanged("OFF_GrossCalculationFuelExtraSupplierBill"); } } }
        public bool OFF_GroupQueueByRegion { get { return _OFF_GroupQueueByRegion; } private set { if (_OFF_GroupQueueByRegion != value) { _OFF_GroupQueueByRegion = value; OnPropertyChanged("OFF_GroupQueueByRegion"); } } }
        public bool OFF_GroupQueueByVehicleType { get { return _OFF_GroupQueueByVehicleType; } private set { if (_OFF_GroupQueueByVehicleType != value) { _OFF_GroupQueueByVehicleType = value; OnPropertyChanged("OFF_GroupQueueByVehicleType"); } } }
        public bool OFF_GroupQueueByZone { get { return _OFF_GroupQueueByZone; } private set { if (_OFF_GroupQueueByZone != value) { _OFF_GroupQueueByZone = value; OnPropertyChanged("OFF_GroupQueueByZone"); } } }
        public Guid OFF_Guid { get { return _OFF_Guid; } private set { if (_OFF_Guid != value) { _OFF_Guid = value; OnPropertyChanged("OFF_Guid"); } } }
        public bool OFF_HasBackgroundInternetImage { get { return _OFF_HasBackgroundInternetImage; } private set { if (_OFF_HasBackgroundInternetImage != value) { _OFF_HasBackgroundInternetImage = value; OnPropertyChanged("OFF_HasBackgroundInternetImage"); } } }
        public bool OFF_HasInternetImage { get { return _OFF_HasInternetImage; } private set { if (_OFF_HasInternetImage != value) { _OFF_HasInternetImage = value; OnPropertyChanged("OFF_HasInternetImage"); } } }
        public bool OFF_HasLargeImage { get { return _OFF_HasLargeImage; } private set { if (_OFF_HasLargeImage != value) { _OFF_HasLargeImage = value; OnPropertyChanged("OFF_HasLargeImage"); } } }
        public bool OFF_HasSmallImage { get { return _OFF_HasSmallImage; } private set { if (_OFF_HasSmallImage != value) { _OFF_HasSmallImage = value; OnPropertyChanged("OFF_HasSmallImage"); } } }
        public bool? OFF_HideUntilScanned { get { return _OFF_HideUntilScanned; } private set { if (_OFF_HideUntilScanned != value) { _OFF_HideUntilScanned = value; OnPropertyChanged("OFF_HideUntilScanned"); } } }
        public int OFF_IAG_Id { get { return _OFF_IAG_Id; } private set { if (_OFF_IAG_Id != value) { _OFF_IAG_Id = value; OnPropertyChanged("OFF_IAG_Id"); } } }
        public string OFF_IBAN { get { return _OFF_IBAN; } private set { if (_OFF_IBAN != value) { _OFF_IBAN = value; OnPropertyChanged("OFF_IBAN"); } } }
        public int OFF_IIR_Id { get { return _OFF_IIR_Id; } private set { if (_OFF_IIR_Id != value) { _OFF_IIR_Id = value; OnPropertyChanged("OFF_IIR_Id"); } } }
        public int OFF_IMG_Id_BackgroundInternet { get { return _OFF_IMG_Id_BackgroundInternet; } private set { if (_OFF_IMG_Id_BackgroundInternet != value) { _OFF_IMG_Id_BackgroundInternet = value; OnPropertyChanged("OFF_IMG_Id_BackgroundInternet"); } } }
        public int OFF_IMG_Id_Internet { get { return _OFF_IMG_Id_Internet; } private set { if (_OFF_IMG_Id_Internet != value) { _OFF_IMG_Id_Internet = value; OnPropertyChanged("OFF_IMG_Id_Internet"); } } }
        public int OFF_IMG_Id_Large { get { return _OFF_IMG_Id_Large; } private set { if (_OFF_IMG_Id_Large != value) { _OFF_IMG_Id_Large = value; OnPropertyChanged("OFF_IMG_Id_Large"); } } }
        public int OFF_IMG_Id_Small { get { return _OFF_IMG_Id_Small; } private set { if (_OFF_IMG_Id_Small != value) { _OFF_IMG_Id_Small = value; OnPropertyChanged("OFF_IMG_Id_Small"); } } }
        public IMO_InvoicingMode OFF_IMO_Id { get { return _OFF_IMO_Id; } private set { if (_OFF_IMO_Id != value) { _OFF_IMO_Id = value; OnPropertyChanged("OFF_IMO_Id"); } } }
        public bool? OFF_IncludeInStatistics { get { return _OFF_IncludeInStatistics; } private set { if (_OFF_IncludeInStatistics != value) { _OFF_IncludeInStatistics = value; OnPropertyChanged("OFF_IncludeInStatistics"); } } }
        public string OFF_InternetBaseUrl { get { return _OFF_InternetBaseUrl; } private set { if (_OFF_InternetBaseUrl != value) { _OFF_InternetBaseUrl = value; OnPropertyChanged("OFF_InternetBaseUrl"); } } }
        public string OFF_InternetPrivacyPolicyUrl { get { return _OFF_InternetPrivacyPolicyUrl; } private set { if (_OFF_InternetPrivacyPolicyUrl != value) { _OFF_InternetPrivacyPolicyUrl = value; OnPropertyChanged("OFF_InternetPrivacyPolicyUrl"); } } }
        public string OFF_InternetGoogleApiKey { get { return _OFF_InternetGoogleApiKey; } private set { if (_OFF_InternetGoogleApiKey != value) { _OFF_InternetGoogleApiKey = value; OnPropertyChanged("OFF_InternetGoogleApiKey"); } } }
        public byte[] OFF_InternetImage { get { return _OFF_InternetImage; } private set { if (_OFF_InternetImage != value) { _OFF_InternetImage = value; OnPropertyChanged("OFF_InternetImage"); } } }
        public string OFF_InternetImageUrl { get { return _OFF_InternetImageUrl; } private set { if (_OFF_InternetImageUrl != value) { _OFF_InternetImageUrl = value; OnPropertyChanged("OFF_InternetImageUrl"); } } }
        public string OFF_InternetName { get { return _OFF_InternetName; } private set { if (_OFF_InternetName != value) { _OFF_InternetName = value; OnPropertyChanged("OFF_InternetName"); } } }
        public bool OFF_InternetShowTTUrl { get { return _OFF_InternetShowTTUrl; } private set { if (_OFF_InternetShowTTUrl != value) { _OFF_InternetShowTTUrl = value; OnPropertyChanged("OFF_InternetShowTTUrl"); } } }
        public string OFF_InternetTTMessage { get { return _OFF_InternetTTMessage; } private set { if (_OFF_InternetTTMessage != value) { _OFF_InternetTTMessage = value; OnPropertyChanged("OFF_InternetTTMessage"); } } }
        public INU_InvoiceNumberOrder OFF_INU_Id { get { return _OFF_INU_Id; } private set { if (_OFF_INU_Id != value) { _OFF_INU_Id = value; OnPropertyChanged("OFF_INU_Id"); } } }
        public LocalDate? OFF_InvoiceDateNotBefore { get { return _OFF_InvoiceDateNotBefore; } private set { if (_OFF_InvoiceDateNotBefore != value) { _OFF_InvoiceDateNotBefore = value; OnPropertyChanged("OFF_InvoiceDateNotBefore"); } } }
        public bool OFF_InvoiceIncludeUntypedAttachments { get { return _OFF_InvoiceIncludeUntypedAttachments; } private set { if (_OFF_InvoiceIncludeUntypedAttachments != value) { _OFF_InvoiceIncludeUntypedAttachments = value; OnPropertyChanged("OFF_InvoiceIncludeUntypedAttachments"); } } }
        public bool OFF_InvoiceNegativePriceItemsAsCorrections { get { return _OFF_InvoiceNegativePriceItemsAsCorrections; } private set { if (_OFF_InvoiceNegativePriceItemsAsCorrections != value) { _OFF_InvoiceNegativePriceItemsAsCorrections = value; OnPropertyChanged("OFF_InvoiceNegativePriceItemsAsCorrections"); } } }
        public bool OFF_InvoicePricesIncludeCurrencyExtra { get { return _OFF_InvoicePricesIncludeCurrencyExtra; } private set { if (_OFF_InvoicePricesIncludeCurrencyExtra != value) { _OFF_InvoicePricesIncludeCurrencyExtra = value; OnPropertyChanged("OFF_InvoicePricesIncludeCurrencyExtra"); } } }
        public bool OFF_InvoicePricesIncludeDeliveryOptions { get { return _OFF_InvoicePricesIncludeDeliveryOptions; } private set { if (_OFF_InvoicePricesIncludeDeliveryOptions != value) { _OFF_InvoicePricesIncludeDeliveryOptions = value; OnPropertyChanged("OFF_InvoicePricesIncludeDeliveryOptions"); } } }
        public bool OFF_InvoicePricesIncludeFuelExtra { get { return _OFF_InvoicePricesIncludeFuelExtra; } private set { if (_OFF_InvoicePricesIncludeFuelExtra != value) { _OFF_InvoicePricesIncludeFuelExtra = value; OnPropertyChanged("OFF_InvoicePricesIncludeFuelExtra"); } } }
        public string OFF_InvoiceReference { get { return _OFF_InvoiceReference; } private set { if (_OFF_InvoiceReference != value) { _OFF_InvoiceReference = value; OnPropertyChanged("OFF_InvoiceReference"); } } }
        public bool OFF_InvoiceShowAccountingDate { get { return _OFF_InvoiceShowAccountingDate; } private set { if (_OFF_InvoiceShowAccountingDate != value) { _OFF_InvoiceShowAccountingDate = value; OnPropertyChanged("OFF_InvoiceShowAccountingDate"); } } }
        public bool OFF_InvoiceShowFromDate { get { return _OFF_InvoiceShowFromDate; } private set { if (_OFF_InvoiceShowFromDate != value) { _OFF_InvoiceShowFromDate = value; OnPropertyChanged("OFF_InvoiceShowFromDate"); } } }
        public string OFF_InvText { get { return _OFF_InvText; } private set { if (_OFF_InvText != value) { _OFF_InvText = value; OnPropertyChanged("OFF_InvText"); } } }
        public int OFF_IOS_Id { get { return _OFF_IOS_Id; } private set { if (_OFF_IOS_Id != value) { _OFF_IOS_Id = value; OnPropertyChanged("OFF_IOS_Id"); } } }
        public int OFF_IOS_Id_Employee { get { return _OFF_IOS_Id_Employee; } private set { if (_OFF_IOS_Id_Employee != value) { _OFF_IOS_Id_Employee = value; OnPropertyChanged("OFF_IOS_Id_Employee"); } } }
        public int OFF_IOS_Id_Subcontractor { get { return _OFF_IOS_Id_Subcontractor; } private set { if (_OFF_IOS_Id_Subcontractor != value) { _OFF_IOS_Id_Subcontractor = value; OnPropertyChanged("OFF_IOS_Id_Subcontractor"); } } }
        public int OFF_IOS_Id_Supplier { get { return _OFF_IOS_Id_Supplier; } private set { if (_OFF_IOS_Id_Supplier != value) { _OFF_IOS_Id_Supplier = value; OnPropertyChanged("OFF_IOS_Id_Supplier"); } } }
        public int OFF_IOS_Id_Terminal { get { return _OFF_IOS_Id_Terminal; } private set { if (_OFF_IOS_Id_Terminal != value) { _OFF_IOS_Id_Terminal = value; OnPropertyChanged("OFF_IOS_Id_Terminal"); } } }
        public int OFF_IOS_Id_Vehicle { get { return _OFF_IOS_Id_Vehicle; } private set { if (_OFF_IOS_Id_Vehicle != value) { _OFF_IOS_Id_Vehicle = value; OnPropertyChanged("OFF_IOS_Id_Vehicle"); } } }
        public int OFF_IPC_Id { get { return _OFF_IPC_Id; } private set { if (_OFF_IPC_Id != value) { _OFF_IPC_Id = value; OnPropertyChanged("OFF_IPC_Id"); } } }
        public int OFF_ITS_Id { get { return _OFF_ITS_Id; } private set { if (_OFF_ITS_Id != value) { _OFF_ITS_Id = value; OnPropertyChanged("OFF_ITS_Id"); } } }
        public bool OFF_KeepConsolidateOnInScan { get { return _OFF_KeepConsolidateOnInScan; } private set { if (_OFF_KeepConsolidateOnInScan != value) { _OFF_KeepConsolidateOnInScan = value; OnPropertyChanged("OFF_KeepConsolidateOnInScan"); } } }
        public bool OFF_KeepDoNotExpectPOD { get { return _OFF_KeepDoNotExpectPOD; } private set { if (_OFF_KeepDoNotExpectPOD != value) { _OFF_KeepDoNotExpectPOD = value; OnPropertyChanged("OFF_KeepDoNotExpectPOD"); } } }
        public bool OFF_KeepExtraId1 { get { return _OFF_KeepExtraId1; } private set { if (_OFF_KeepExtraId1 != value) { _OFF_KeepExtraId1 = value; OnPropertyChanged("OFF_KeepExtraId1"); } } }
        public bool OFF_KeepExtraId2 { get { return _OFF_KeepExtraId2; } private set { if (_OFF_KeepExtraId2 != value) { _OFF_KeepExtraId2 = value; OnPropertyChanged("OFF_KeepExtraId2"); } } }
        public bool OFF_KeepExtraId3 { get { return _OFF_KeepExtraId3; } private set { if (_OFF_KeepExtraId3 != value) { _OFF_KeepExtraId3 = value; OnPropertyChanged("OFF_KeepExtraId3"); } } }
        public bool OFF_KeepExtraId4 { get { return _OFF_KeepExtraId4; } private set { if (_OFF_KeepExtraId4 != value) { _OFF_KeepExtraId4 = value; OnPropertyChanged("OFF_KeepExtraId4"); } } }
        public bool OFF_KeepExtraId5 { get { return _OFF_KeepExtraId5; } private set { if (_OFF_KeepExtraId5 != value) { _OFF_KeepExtraId5 = value; OnPropertyChanged("OFF_KeepExtraId5"); } } }
        public bool OFF_KeepFreightBill { get { return _OFF_KeepFreightBill; } private set { if (_OFF_KeepFreightBill != value) { _OFF_KeepFreightBill = value; OnPropertyChanged("OFF_KeepFreightBill"); } } }
        public bool OFF_KeepGoodsType { get { return _OFF_KeepGoodsType; } private set { if (_OFF_KeepGoodsType != value) { _OFF_KeepGoodsType = value; OnPropertyChanged("OFF_KeepGoodsType"); } } }
        public bool OFF_KeepHideUntilScanned { get { return _OFF_KeepHideUntilScanned; } private set { if (_OFF_KeepHideUntilScanned != value) { _OFF_KeepHideUntilScanned = value; OnPropertyChanged("OFF_KeepHideUntilScanned"); } } }
        public bool OFF_KeepIncludeInStatistics { get { return _OFF_KeepIncludeInStatistics; } private set { if (_OFF_KeepIncludeInStatistics != value) { _OFF_KeepIncludeInStatistics = value; OnPropertyChanged("OFF_KeepIncludeInStatistics"); } } }
        public bool OFF_KeepLooseItems { get { return _OFF_KeepLooseItems; } private set { if (_OFF_KeepLooseItems != value) { _OFF_KeepLooseItems = value; OnPropertyChanged("OFF_KeepLooseItems"); } } }
        public bool OFF_KeepNoEDIExportToTerminal { get { return _OFF_KeepNoEDIExportToTerminal; } private set { if (_OFF_KeepNoEDIExportToTerminal != value) { _OFF_KeepNoEDIExportToTerminal = value; OnPropertyChanged("OFF_KeepNoEDIExportToTerminal"); } } }
        public bool OFF_KeepNotToBeCredited { get { return _OFF_KeepNotToBeCredited; } private set { if (_OFF_KeepNotToBeCredited != value) { _OFF_KeepNotToBeCredited = value; OnPropertyChanged("OFF_KeepNotToBeCredited"); } } }
        public bool OFF_KeepNotToBeInvoiced { get { return _OFF_KeepNotToBeInvoiced; } private set { if (_OFF_KeepNotToBeInvoiced != value) { _OFF_KeepNotToBeInvoiced = value; OnPropertyChanged("OFF_KeepNotToBeInvoiced"); } } }
        public bool OFF_KeepReadyForInvoicing { get { return _OFF_KeepReadyForInvoicing; } private set { if (_OFF_KeepReadyForInvoicing != value) { _OFF_KeepReadyForInvoicing = value; OnPropertyChanged("OFF_KeepReadyForInvoicing"); } } }
        public bool OFF_KeepReceiversInfo { get { return _OFF_KeepReceiversInfo; } private set { if (_OFF_KeepReceiversInfo != value) { _OFF_KeepReceiversInfo = value; OnPropertyChanged("OFF_KeepReceiversInfo"); } } }
        public bool OFF_KeepReceiversRef { get { return _OFF_KeepReceiversRef; } private set { if (_OFF_KeepReceiversRef != value) { _OFF_KeepReceiversRef = value; OnPropertyChanged("OFF_KeepReceiversRef"); } } }
        public bool OFF_KeepRegion { get { return _OFF_KeepRegion; } private set { if (_OFF_KeepRegion != value) { _OFF_KeepRegion = value; OnPropertyChanged("OFF_KeepRegion"); } } }
        public bool OFF_KeepResetOrderDateOnScan { get { return _OFF_KeepResetOrderDateOnScan; } private set { if (_OFF_KeepResetOrderDateOnScan != value) { _OFF_KeepResetOrderDateOnScan = value; OnPropertyChanged("OFF_KeepResetOrderDateOnScan"); } } }
        public bool OFF_KeepSendersInfo { get { return _OFF_KeepSendersInfo; } private set { if (_OFF_KeepSendersInfo != value) { _OFF_KeepSendersInfo = value; OnPropertyChanged("OFF_KeepSendersInfo"); } } }
        public bool OFF_KeepSendersRef { get { return _OFF_KeepSendersRef; } private set { if (_OFF_KeepSendersRef != value) { _OFF_KeepSendersRef = value; OnPropertyChanged("OFF_KeepSendersRef"); } } }
        public bool OFF_KeepTrail { get { return _OFF_KeepTrail; } private set { if (_OFF_KeepTrail != value) { _OFF_KeepTrail = value; OnPropertyChanged("OFF_KeepTrail"); } } }
        public bool OFF_KeepValidOrder { get { return _OFF_KeepValidOrder; } private set { if (_OFF_KeepValidOrder != value) { _OFF_KeepValidOrder = value; OnPropertyChanged("OFF_KeepValidOrder"); } } }
        public byte[] OFF_LargeImage { get { return _OFF_LargeImage; } private set { if (_OFF_LargeImage != value) { _OFF_LargeImage = value; OnPropertyChanged("OFF_LargeImage"); } } }
        public LocalTime? OFF_LatestSMSTime { get { return _OFF_LatestSMSTime; } private set { if (_OFF_LatestSMSTime != value) { _OFF_LatestSMSTime = value; OnPropertyChanged("OFF_LatestSMSTime"); } } }
        public int OFF_LiveStatisticsInterval { get { return _OFF_LiveStatisticsInterval; } private set { if (_OFF_LiveStatisticsInterval != value) { _OFF_LiveStatisticsInterval = value; OnPropertyChanged("OFF_LiveStatisticsInterval"); } } }
        public bool OFF_LockConsecutiveShipments { get { return _OFF_LockConsecutiveShipments; } private set { if (_OFF_LockConsecutiveShipments != value) { _OFF_LockConsecutiveShipments = value; OnPropertyChanged("OFF_LockConsecutiveShipments"); } } }
        public bool OFF_LockOrderOnInvoiceStatus { get { return _OFF_LockOrderOnInvoiceStatus; } private set { if (_OFF_LockOrderOnInvoiceStatus != value) { _OFF_LockOrderOnInvoiceStatus = value; OnPropertyChanged("OFF_LockOrderOnInvoiceStatus"); } } }
        public bool OFF_LogOrderViewing { get { return _OFF_LogOrderViewing; } private set { if (_OFF_LogOrderViewing != value) { _OFF_LogOrderViewing = value; OnPropertyChanged("OFF_LogOrderViewing"); } } }
        public bool OFF_LookupCurrentOfficeResourcesOnly { get { return _OFF_LookupCurrentOfficeResourcesOnly; } private set { if (_OFF_LookupCurrentOfficeResourcesOnly != value) { _OFF_LookupCurrentOfficeResourcesOnly = value; OnPropertyChanged("OFF_LookupCurrentOfficeResourcesOnly"); } } }
        public bool OFF_ManualInvoiceDateWhenCreate { get { return _OFF_ManualInvoiceDateWhenCreate; } private set { if (_OFF_ManualInvoiceDateWhenCreate != value) { _OFF_ManualInvoiceDateWhenCreate = value; OnPropertyChanged("OFF_ManualInvoiceDateWhenCreate"); } } }
        public int OFF_MEG_Id { get { return _OFF_MEG_Id; } private set { if (_OFF_MEG_Id != value) { _OFF_MEG_Id = value; OnPropertyChanged("OFF_MEG_Id"); } } }
        public MRT_MasterResourceType OFF_MRT_Id { get { return _OFF_MRT_Id; } private set { if (_OFF_MRT_Id != value) { _OFF_MRT_Id = value; OnPropertyChanged("OFF_MRT_Id"); } } }
        public string OFF_Name { get { return Name; } private set { if (Name != value) { Name = value; OnPropertyChanged("OFF_Name"); } } }
        public string OFF_NameInv { get { return _OFF_NameInv; } private set { if (_OFF_NameInv != value) { _OFF_NameInv = value; OnPropertyChanged("OFF_NameInv"); } } }
        public bool OFF_NewWorkingSessionResetsResourcePosition { get { return _OFF_NewWorkingSessionResetsResourcePosition; } private set { if (_OFF_NewWorkingSessionResetsResourcePosition != value) { _OFF_NewWorkingSessionResetsResourcePosition = value; OnPropertyChanged("OFF_NewWorkingSessionResetsResourcePosition"); } } }
        public bool OFF_NoEDIExportToTerminal { get { return _OFF_NoEDIExportToTerminal; } private set { if (_OFF_NoEDIExportToTerminal != value) { _OFF_NoEDIExportToTerminal = value; OnPropertyChanged("OFF_NoEDIExportToTerminal"); } } }
        public bool OFF_NoPrivateMessages { get { return _OFF_NoPrivateMessages; } private set { if (_OFF_NoPrivateMessages != value) { _OFF_NoPrivateMessages = value; OnPropertyChanged("OFF_NoPrivateMessages"); } } }
        public bool OFF_NoResetOrderDateAfterStatusChange { get { return _OFF_NoResetOrderDateAfterStatusChange; } private set { if (_OFF_NoResetOrderDateAfterStatusChange != value) { _OFF_NoResetOrderDateAfterStatusChange = value; OnPropertyChanged("OFF_NoResetOrderDateAfterStatusChange"); } } }
        public bool OFF_NotToBeCredited { get { return _OFF_NotToBeCredited; } private set { if (_OFF_NotToBeCredited != value) { _OFF_NotToBeCredited = value; OnPropertyChanged("OFF_NotToBeCredited"); } } }
        public bool OFF_NotToBeInvoiced { get { return _OFF_NotToBeInvoiced; } private set { if (_OFF_NotToBeInvoiced != value) { _OFF_NotToBeInvoiced = value; OnPropertyChanged("OFF_NotToBeInvoiced"); } } }
        public bool OFF_NoWrongLocationScans { get { return _OFF_NoWrongLocationScans; } private set { if (_OFF_NoWrongLocationScans != value) { _OFF_NoWrongLocationScans = value; OnPropertyChanged("OFF_NoWrongLocationScans"); } } }
        public int OFF_OCT_Id_Inscan { get { return _OFF_OCT_Id_Inscan; } private set { if (_OFF_OCT_Id_Inscan != value) { _OFF_OCT_Id_Inscan = value; OnPropertyChanged("OFF_OCT_Id_Inscan"); } } }
        public int OFF_OFF_Id_AutoDispatch { get { return _OFF_OFF_Id_AutoDispatch; } private set { if (_OFF_OFF_Id_AutoDispatch != value) { _OFF_OFF_Id_AutoDispatch = value; OnPropertyChanged("OFF_OFF_Id_AutoDispatch"); } } }
        public string OFF_OfficeDetailsInv { get { return _OFF_OfficeDetailsInv; } private set { if (_OFF_OfficeDetailsInv != value) { _OFF_OfficeDetailsInv = value; OnPropertyChanged("OFF_OfficeDetailsInv"); } } }
        public decimal OFF_OffsetPrintoutsX { get { return _OFF_OffsetPrintoutsX; } private set { if (_OFF_OffsetPrintoutsX != value) { _OFF_OffsetPrintoutsX = value; OnPropertyChanged("OFF_OffsetPrintoutsX"); } } }
        public decimal OFF_OffsetPrintoutsY { get { return _OFF_OffsetPrintoutsY; } private set { if (_OFF_OffsetPrintoutsY != value) { _OFF_OffsetPrintoutsY = value; OnPropertyChanged("OFF_OffsetPrintoutsY"); } } }
        public string OFF_OrgNo { get { return _OFF_OrgNo; } private set { if (_OFF_OrgNo != value) { _OFF_OrgNo = value; OnPropertyChanged("OFF_OrgNo"); } } }
        public string OFF_OvtNumber { get { return _OFF_OvtNumber; } private set { if (_OFF_OvtNumber != value) { _OFF_OvtNumber = value; OnPropertyChanged("OFF_OvtNumber"); } } }
        public string OFF_PackageExtraId1Name { get { return _OFF_PackageExtraId1Name; } private set { if (_OFF_PackageExtraId1Name != value) { _OFF_PackageExtraId1Name = value; OnPropertyChanged("OFF_PackageExtraId1Name"); } } }
        public string OFF_PackageExtraId2Name { get { return _OFF_PackageExtraId2Name; } private set { if (_OFF_PackageExtraId2Name != value) { _OFF_PackageExtraId2Name = value; OnPropertyChanged("OFF_PackageExtraId2Name"); } } }
        public string OFF_PackageExtraId3Name { get { return _OFF_PackageExtraId3Name; } private set { if (_OFF_PackageExtraId3Name != value) { _OFF_PackageExtraId3Name = value; OnPropertyChanged("OFF_PackageExtraId3Name"); } } }
        public string OFF_PackageExtraId4Name { get { return _OFF_PackageExtraId4Name; } private set { if (_OFF_PackageExtraId4Name != value) { _OFF_PackageExtraId4Name = value; OnPropertyChanged("OFF_PackageExtraId4Name"); } } }
        public string OFF_PackageExtraId5Name { get { return _OFF_PackageExtraId5Name; } private set { if (_OFF_PackageExtraId5Name != value) { _OFF_PackageExtraId5Name = value; OnPropertyChanged("OFF_PackageExtraId5Name"); } } }
        public int OFF_PackageMissingTimeout { get { return _OFF_PackageMissingTimeout; } private set { if (_OFF_PackageMissingTimeout != value) { _OFF_PackageMissingTimeout = value; OnPropertyChanged("OFF_PackageMissingTimeout"); } } }
        public bool OFF_PackageScanSetStatusOnFinalDelivery { get { return _OFF_PackageScanSetStatusOnFinalDelivery; } private set { if (_OFF_PackageScanSetStatusOnFinalDelivery != value) { _OFF_PackageScanSetStatusOnFinalDelivery = value; OnPropertyChanged("OFF_PackageScanSetStatusOnFinalDelivery"); } } }
        public int OFF_PAI_Id { get { return _OFF_PAI_Id; } private set { if (_OFF_PAI_Id != value) { _OFF_PAI_Id = value; OnPropertyChanged("OFF_PAI_Id"); } } }
        public int OFF_PAT_Id_WeightCorrection { get { return _OFF_PAT_Id_WeightCorrection; } private set { if (_OFF_PAT_Id_WeightCorrection != value) { _OFF_PAT_Id_WeightCorrection = value; OnPropertyChanged("OFF_PAT_Id_WeightCorrection"); } } }
        public LocalDate? OFF_PaymentDateNotBefore { get { return _OFF_PaymentDateNotBefore; } private set { if (_OFF_PaymentDateNotBefore != value) { _OFF_PaymentDateNotBefore = value; OnPropertyChanged("OFF_PaymentDateNotBefore"); } } }
        public string OFF_PhoneNo { get { return _OFF_PhoneNo; } private set { if (_OFF_PhoneNo != value) { _OFF_PhoneNo = value; OnPropertyChanged("OFF_PhoneNo"); } } }
        public string OFF_PhoneNoDispatch { get { return _OFF_PhoneNoDispatch; } private set { if (_OFF_PhoneNoDispatch != value) { _OFF_PhoneNoDispatch = value; OnPropertyChanged("OFF_PhoneNoDispatch"); } } }
        public int OFF_PLI_Id { get { return _OFF_PLI_Id; } private set { if (_OFF_PLI_Id != value) { _OFF_PLI_Id = value; OnPropertyChanged("OFF_PLI_Id"); } } }
        public int OFF_PTL_Id { get { return _OFF_PTL_Id; } private set { if (_OFF_PTL_Id != value) { _OFF_PTL_Id = value; OnPropertyChanged("OFF_PTL_Id"); } } }
        public bool OFF_ReadyForInvoicing { get { return _OFF_ReadyForInvoicing; } private set { if (_OFF_ReadyForInvoicing != value) { _OFF_ReadyForInvoicing = value; OnPropertyChanged("OFF_ReadyForInvoicing"); } } }
        public int OFF_REG_Id { get { return _OFF_REG_Id; } private set { if (_OFF_REG_Id != value) { _OFF_REG_Id = value; OnPropertyChanged("OFF_REG_Id"); } } }
        public string OFF_RemarkTimeInv { get { return _OFF_RemarkTimeInv; } private set { if (_OFF_RemarkTimeInv != value) { _OFF_RemarkTimeInv = value; OnPropertyChanged("OFF_RemarkTimeInv"); } } }
        public bool OFF_ResetOrderDateOnFirstScan { get { return _OFF_ResetOrderDateOnFirstScan; } private set { if (_OFF_ResetOrderDateOnFirstScan != value) { _OFF_ResetOrderDateOnFirstScan = value; OnPropertyChanged("OFF_ResetOrderDateOnFirstScan"); } } }
        public int OFF_ROG_Id { get { return _OFF_ROG_Id; } private set { if (_OFF_ROG_Id != value) { _OFF_ROG_Id = value; OnPropertyChanged("OFF_ROG_Id"); } } }
        public int OFF_ROS_Id_Auto { get { return _OFF_ROS_Id_Auto; } private set { if (_OFF_ROS_Id_Auto != value) { _OFF_ROS_Id_Auto = value; OnPropertyChanged("OFF_ROS_Id_Auto"); } } }
        public int OFF_ROS_Id_AutoMultiRouting { get { return _OFF_ROS_Id_AutoMultiRouting; } private set { if (_OFF_ROS_Id_AutoMultiRouting != value) { _OFF_ROS_Id_AutoMultiRouting = value; OnPropertyChanged("OFF_ROS_Id_AutoMultiRouting"); } } }
        public int OFF_RoutingAvoidFerries { get { return _OFF_RoutingAvoidFerries; } private set { if (_OFF_RoutingAvoidFerries != value) { _OFF_RoutingAvoidFerries = value; OnPropertyChanged("OFF_RoutingAvoidFerries"); } } }
        public decimal? OFF_RoutingFallbackLocationLatitude { get { return _OFF_RoutingFallbackLocationLatitude; } private set { if (_OFF_RoutingFallbackLocationLatitude != value) { _OFF_RoutingFallbackLocationLatitude = value; OnPropertyChanged("OFF_RoutingFallbackLocationLatitude"); } } }
        public decimal? OFF_RoutingFallbackLocationLongitude { get { return _OFF_RoutingFallbackLocationLongitude; } private set { if (_OFF_RoutingFallbackLocationLongitude != value) { _OFF_RoutingFallbackLocationLongitude = value; OnPropertyChanged("OFF_RoutingFallbackLocationLongitude"); } } }
        public int OFF_RoutingOptimization { get { return _OFF_RoutingOptimization; } private set { if (_OFF_RoutingOptimization != value) { _OFF_RoutingOptimization = value; OnPropertyChanged("OFF_RoutingOptimization"); } } }
        public int OFF_RPA_Id_Employee { get { return _OFF_RPA_Id_Employee; } private set { if (_OFF_RPA_Id_Employee != value) { _OFF_RPA_Id_Employee = value; OnPropertyChanged("OFF_RPA_Id_Employee"); } } }
        public int OFF_RPA_Id_Subcontractor { get { return _OFF_RPA_Id_Subcontractor; } private set { if (_OFF_RPA_Id_Subcontractor != value) { _OFF_RPA_Id_Subcontractor = value; OnPropertyChanged("OFF_RPA_Id_Subcontractor"); } } }
        public int OFF_RPA_Id_Supplier { get { return _OFF_RPA_Id_Supplier; } private set { if (_OFF_RPA_Id_Supplier != value) { _OFF_RPA_Id_Supplier = value; OnPropertyChanged("OFF_RPA_Id_Supplier"); } } }
        public bool OFF_ScalePrintoutsToPrintArea { get { return _OFF_ScalePrintoutsToPrintArea; } private set { if (_OFF_ScalePrintoutsToPrintArea != value) { _OFF_ScalePrintoutsToPrintArea = value; OnPropertyChanged("OFF_ScalePrintoutsToPrintArea"); } } }
        public int OFF_SCO_Id_AutoDispatch { get { return _OFF_SCO_Id_AutoDispatch; } private set { if (_OFF_SCO_Id_AutoDispatch != value) { _OFF_SCO_Id_AutoDispatch = value; OnPropertyChanged("OFF_SCO_Id_AutoDispatch"); } } }
        public bool OFF_SelectDispatchDataFilterRegionAtStartup { get { return _OFF_SelectDispatchDataFilterRegionAtStartup; } private set { if (_OFF_SelectDispatchDataFilterRegionAtStartup != value) { _OFF_SelectDispatchDataFilterRegionAtStartup = value; OnPropertyChanged("OFF_SelectDispatchDataFilterRegionAtStartup"); } } }
        public bool OFF_SendInternetOrderConfirmation { get { return _OFF_SendInternetOrderConfirmation; } private set { if (_OFF_SendInternetOrderConfirmation != value) { _OFF_SendInternetOrderConfirmation = value; OnPropertyChanged("OFF_SendInternetOrderConfirmation"); } } }
        public bool OFF_SeparateConstructionInvoices { get { return _OFF_SeparateConstructionInvoices; } private set { if (_OFF_SeparateConstructionInvoices != value) { _OFF_SeparateConstructionInvoices = value; OnPropertyChanged("OFF_SeparateConstructionInvoices"); } } }
        public bool OFF_SeparateInvoiceNumbersForRegions { get { return _OFF_SeparateInvoiceNumbersForRegions; } private set { if (_OFF_SeparateInvoiceNumbersForRegions != value) { _OFF_SeparateInvoiceNumbersForRegions = value; OnPropertyChanged("OFF_SeparateInvoiceNumbersForRegions"); } } }
        public bool OFF_SeparateNoFuelExtra { get { return _OFF_SeparateNoFuelExtra; } private set { if (_OFF_SeparateNoFuelExtra != value) { _OFF_SeparateNoFuelExtra = value; OnPropertyChanged("OFF_SeparateNoFuelExtra"); } } }
        public int? OFF_ServiceTimeAdditionalStopSeconds { get { return _OFF_ServiceTimeAdditionalStopSeconds; } private set { if (_OFF_ServiceTimeAdditionalStopSeconds != value) { _OFF_ServiceTimeAdditionalStopSeconds = value; OnPropertyChanged("OFF_ServiceTimeAdditionalStopSeconds"); } } }
        public int? OFF_ServiceTimeFirstStopSeconds { get { return _OFF_ServiceTimeFirstStopSeconds; } private set { if (_OFF_ServiceTimeFirstStopSeconds != value) { _OFF_ServiceTimeFirstStopSeconds = value; OnPropertyChanged("OFF_ServiceTimeFirstStopSeconds"); } } }
        public bool OFF_SetResourceOnNewPriceItemFromMdc { get { return _OFF_SetResourceOnNewPriceItemFromMdc; } private set { if (_OFF_SetResourceOnNewPriceItemFromMdc != value) { _OFF_SetResourceOnNewPriceItemFromMdc = value; OnPropertyChanged("OFF_SetResourceOnNewPriceItemFromMdc"); } } }
        public bool OFF_ShowCurrentOfficeInternetOrdersOnly { get { return _OFF_ShowCurrentOfficeInternetOrdersOnly; } private set { if (_OFF_ShowCurrentOfficeInternetOrdersOnly != value) { _OFF_ShowCurrentOfficeInternetOrdersOnly = value; OnPropertyChanged("OFF_ShowCurrentOfficeInternetOrdersOnly"); } } }
        public bool OFF_ShowSplitShipmentHeadShipment { get { return _OFF_ShowSplitShipmentHeadShipment; } private set { if (_OFF_ShowSplitShipmentHeadShipment != value) { _OFF_ShowSplitShipmentHeadShipment = value; OnPropertyChanged("OFF_ShowSplitShipmentHeadShipment"); } } }
        public bool OFF_ShowSplitShipmentWindow { get { return _OFF_ShowSplitShipmentWindow; } private set { if (_OFF_ShowSplitShipmentWindow != value) { _OFF_ShowSplitShipmentWindow = value; OnPropertyChanged("OFF_ShowSplitShipmentWindow"); } } }
        public string OFF_SieCustomer { get { return _OFF_SieCustomer; } private set { if (_OFF_SieCustomer != value) { _OFF_SieCustomer = value; OnPropertyChanged("OFF_SieCustomer"); } } }
        public string OFF_SieDate { get { return _OFF_SieDate; } private set { if (_OFF_SieDate != value) { _OFF_SieDate = value; OnPropertyChanged("OFF_SieDate"); } } }
        public string OFF_SieEconomicUnit1 { get { return _OFF_SieEconomicUnit1; } private set { if (_OFF_SieEconomicUnit1 != value) { _OFF_SieEconomicUnit1 = value; OnPropertyChanged("OFF_SieEconomicUnit1"); } } }
        public string OFF_SieEconomicUnit2 { get { return _OFF_SieEconomicUnit2; } private set { if (_OFF_SieEconomicUnit2 != value) { _OFF_SieEconomicUnit2 = value; OnPropertyChanged("OFF_SieEconomicUnit2"); } } }
        public string OFF_SieEconomicUnit3 { get { return _OFF_SieEconomicUnit3; } private set { if (_OFF_SieEconomicUnit3 != value) { _OFF_SieEconomicUnit3 = value; OnPropertyChanged("OFF_SieEconomicUnit3"); } } }
        public string OFF_SieEconomicUnit4 { get { return _OFF_SieEconomicUnit4; } private set { if (_OFF_SieEconomicUnit4 != value) { _OFF_SieEconomicUnit4 = value; OnPropertyChanged("OFF_SieEconomicUnit4"); } } }
        public string OFF_SieEconomicUnit5 { get { return _OFF_SieEconomicUnit5; } private set { if (_OFF_SieEconomicUnit5 != value) { _OFF_SieEconomicUnit5 = value; OnPropertyChanged("OFF_SieEconomicUnit5"); } } }
        public string OFF_SieRegion { get { return _OFF_SieRegion; } private set { if (_OFF_SieRegion != value) { _OFF_SieRegion = value; OnPropertyChanged("OFF_SieRegion"); } } }
        public string OFF_SieTransactionId { get { return _OFF_SieTransactionId; } private set { if (_OFF_SieTransactionId != value) { _OFF_SieTransactionId = value; OnPropertyChanged("OFF_SieTransactionId"); } } }
        public string OFF_SieVerification { get { return _OFF_SieVerification; } private set { if (_OFF_SieVerification != value) { _OFF_SieVerification = value; OnPropertyChanged("OFF_SieVerification"); } } }
        public byte[] OFF_SmallImage { get { return _OFF_SmallImage; } private set { if (_OFF_SmallImage != value) { _OFF_SmallImage = value; OnPropertyChanged("OFF_SmallImage"); } } }
        public string OFF_SMSId { get { return _OFF_SMSId; } private set { if (_OFF_SMSId != value) { _OFF_SMSId = value; OnPropertyChanged("OFF_SMSId"); } } }
        public string OFF_SMSPassword { get { return _OFF_SMSPassword; } private set { if (_OFF_SMSPassword != value) { _OFF_SMSPassword = value; OnPropertyChanged("OFF_SMSPassword"); } } }
        public string OFF_SMSSender { get { return _OFF_SMSSender; } private set { if (_OFF_SMSSender != value) { _OFF_SMSSender = value; OnPropertyChanged("OFF_SMSSender"); } } }
        public bool OFF_SMTPEnableSSL { get { return _OFF_SMTPEnableSSL; } private set { if (_OFF_SMTPEnableSSL != value) { _OFF_SMTPEnableSSL = value; OnPropertyChanged("OFF_SMTPEnableSSL"); } } }
        public bool OFF_SMTPLog { get { return _OFF_SMTPLog; } private set { if (_OFF_SMTPLog != value) { _OFF_SMTPLog = value; OnPropertyChanged("OFF_SMTPLog"); } } }
        public string OFF_SMTPPassword { get { return _OFF_SMTPPassword; } private set { if (_OFF_SMTPPassword != value) { _OFF_SMTPPassword = value; OnPropertyChanged("OFF_SMTPPassword"); } } }
        public int? OFF_SMTPPort { get { return _OFF_SMTPPort; } private set { if (_OFF_SMTPPort != value) { _OFF_SMTPPort = value; OnPropertyChanged("OFF_SMTPPort"); } } }
        public string OFF_SMTPServer { get { return _OFF_SMTPServer; } private set { if (_OFF_SMTPServer != value) { _OFF_SMTPServer = value; OnPropertyChanged("OFF_SMTPServer"); } } }
        public string OFF_SMTPUsername { get { return _OFF_SMTPUsername; } private set { if (_OFF_SMTPUsername != value) { _OFF_SMTPUsername = value; OnPropertyChanged("OFF_SMTPUsername"); } } }
        public bool OFF_SortOnLastNameInResourcePicker { get { return _OFF_SortOnLastNameInResourcePicker; } private set { if (_OFF_SortOnLastNameInResourcePicker != value) { _OFF_SortOnLastNameInResourcePicker = value; OnPropertyChanged("OFF_SortOnLastNameInResourcePicker"); } } }
        public bool OFF_SpawnNewOrderOnScanMissingPackage { get { return _OFF_SpawnNewOrderOnScanMissingPackage; } private set { if (_OFF_SpawnNewOrderOnScanMissingPackage != value) { _OFF_SpawnNewOrderOnScanMissingPackage = value; OnPropertyChanged("OFF_SpawnNewOrderOnScanMissingPackage"); } } }
        public bool OFF_SplitPackages { get { return _OFF_SplitPackages; } private set { if (_OFF_SplitPackages != value) { _OFF_SplitPackages = value; OnPropertyChanged("OFF_SplitPackages"); } } }
        public bool OFF_SplitShipmentDuringTerminalScan { get { return _OFF_SplitShipmentDuringTerminalScan; } private set { if (_OFF_SplitShipmentDuringTerminalScan != value) { _OFF_SplitShipmentDuringTerminalScan = value; OnPropertyChanged("OFF_SplitShipmentDuringTerminalScan"); } } }
        public string OFF_StateInv { get { return _OFF_StateInv; } private set { if (_OFF_StateInv != value) { _OFF_StateInv = value; OnPropertyChanged("OFF_StateInv"); } } }
        public string OFF_StreetInv { get { return _OFF_StreetInv; } private set { if (_OFF_StreetInv != value) { _OFF_StreetInv = value; OnPropertyChanged("OFF_StreetInv"); } } }
        public string OFF_StreetNoInv { get { return _OFF_StreetNoInv; } private set { if (_OFF_StreetNoInv != value) { _OFF_StreetNoInv = value; OnPropertyChanged("OFF_StreetNoInv"); } } }
        public bool OFF_SupplierBillBeforeInvoice { get { return _OFF_SupplierBillBeforeInvoice; } private set { if (_OFF_SupplierBillBeforeInvoice != value) { _OFF_SupplierBillBeforeInvoice = value; OnPropertyChanged("OFF_SupplierBillBeforeInvoice"); } } }
        public bool OFF_SupplierBillOnlyAfterPaidInvoice { get { return _OFF_SupplierBillOnlyAfterPaidInvoice; } private set { if (_OFF_SupplierBillOnlyAfterPaidInvoice != value) { _OFF_SupplierBillOnlyAfterPaidInvoice = value; OnPropertyChanged("OFF_SupplierBillOnlyAfterPaidInvoice"); } } }
        public bool OFF_SupplierBillPricesIncludeCurrencyExtra { get { return _OFF_SupplierBillPricesIncludeCurrencyExtra; } private set { if (_OFF_SupplierBillPricesIncludeCurrencyExtra != value) { _OFF_SupplierBillPricesIncludeCurrencyExtra = value; OnPropertyChanged("OFF_SupplierBillPricesIncludeCurrencyExtra"); } } }
        public bool OFF_SupplierBillPricesIncludeFuelExtra { get { return _OFF_SupplierBillPricesIncludeFuelExtra; } private set { if (_OFF_SupplierBillPricesIncludeFuelExtra != value) { _OFF_SupplierBillPricesIncludeFuelExtra = value; OnPropertyChanged("OFF_SupplierBillPricesIncludeFuelExtra"); } } }
        public int OFF_TAX_Id { get { return _OFF_TAX_Id; } private set { if (_OFF_TAX_Id != value) { _OFF_TAX_Id = value; OnPropertyChanged("OFF_TAX_Id"); } } }
        public int OFF_TAX_Id_DirectExpense { get { return _OFF_TAX_Id_DirectExpense; } private set { if (_OFF_TAX_Id_DirectExpense != value) { _OFF_TAX_Id_DirectExpense = value; OnPropertyChanged("OFF_TAX_Id_DirectExpense"); } } }
        public int OFF_TAX_Id_InvoiceInterest { get { return _OFF_TAX_Id_InvoiceInterest; } private set { if (_OFF_TAX_Id_InvoiceInterest != value) { _OFF_TAX_Id_InvoiceInterest = value; OnPropertyChanged("OFF_TAX_Id_InvoiceInterest"); } } }
        public int OFF_TAX_Id_InvoiceReminderFee { get { return _OFF_TAX_Id_InvoiceReminderFee; } private set { if (_OFF_TAX_Id_InvoiceReminderFee != value) { _OFF_TAX_Id_InvoiceReminderFee = value; OnPropertyChanged("OFF_TAX_Id_InvoiceReminderFee"); } } }
        public int OFF_TAX_Id_ReverseConstruction { get { return _OFF_TAX_Id_ReverseConstruction; } private set { if (_OFF_TAX_Id_ReverseConstruction != value) { _OFF_TAX_Id_ReverseConstruction = value; OnPropertyChanged("OFF_TAX_Id_ReverseConstruction"); } } }
        public bool OFF_TerminalLogonAsHub { get { return _OFF_TerminalLogonAsHub; } private set { if (_OFF_TerminalLogonAsHub != value) { _OFF_TerminalLogonAsHub = value; OnPropertyChanged("OFF_TerminalLogonAsHub"); } } }
        public int OFF_TerminalWorkTimeout { get { return _OFF_TerminalWorkTimeout; } private set { if (_OFF_TerminalWorkTimeout != value) { _OFF_TerminalWorkTimeout = value; OnPropertyChanged("OFF_TerminalWorkTimeout"); } } }
        public int OFF_TRA_Id { get { return _OFF_TRA_Id; } private set { if (_OFF_TRA_Id != value) { _OFF_TRA_Id = value; OnPropertyChanged("OFF_TRA_Id"); } } }
        public bool OFF_UncheckReadyForInvoicingOnAddServiceAdded { get { return _OFF_UncheckReadyForInvoicingOnAddServiceAdded; } private set { if (_OFF_UncheckReadyForInvoicingOnAddServiceAdded != value) { _OFF_UncheckReadyForInvoicingOnAddServiceAdded = value; OnPropertyChanged("OFF_UncheckReadyForInvoicingOnAddServiceAdded"); } } }
        public bool OFF_UncheckReadyForInvoicingOnPriceItemAdded { get { return _OFF_UncheckReadyForInvoicingOnPriceItemAdded; } private set { if (_OFF_UncheckReadyForInvoicingOnPriceItemAdded != value) { _OFF_UncheckReadyForInvoicingOnPriceItemAdded = value; OnPropertyChanged("OFF_UncheckReadyForInvoicingOnPriceItemAdded"); } } }
        public bool OFF_UpdateCollectionFreights { get { return _OFF_UpdateCollectionFreights; } private set { if (_OFF_UpdateCollectionFreights != value) { _OFF_UpdateCollectionFreights = value; OnPropertyChanged("OFF_UpdateCollectionFreights"); } } }
        public bool OFF_UseContainerPlanning { get { return _OFF_UseContainerPlanning; } private set { if (_OFF_UseContainerPlanning != value) { _OFF_UseContainerPlanning = value; OnPropertyChanged("OFF_UseContainerPlanning"); } } }
        public bool OFF_UseCurrentVatCorrections { get { return _OFF_UseCurrentVatCorrections; } private set { if (_OFF_UseCurrentVatCorrections != value) { _OFF_UseCurrentVatCorrections = value; OnPropertyChanged("OFF_UseCurrentVatCorrections"); } } }
        public bool OFF_UseHttpSMS { get { return _OFF_UseHttpSMS; } private set { if (_OFF_UseHttpSMS != value) { _OFF_UseHttpSMS = value; OnPropertyChanged("OFF_UseHttpSMS"); } } }
        public bool OFF_UseMigratedPixie { get { return _OFF_UseMigratedPixie; } private set { if (_OFF_UseMigratedPixie != value) { _OFF_UseMigratedPixie = value; OnPropertyChanged("OFF_UseMigratedPixie"); } } }
        public bool OFF_UseNextWorkingDayAsPodDate { get { return _OFF_UseNextWorkingDayAsPodDate; } private set { if (_OFF_UseNextWorkingDayAsPodDate != value) { _OFF_UseNextWorkingDayAsPodDate = value; OnPropertyChanged("OFF_UseNextWorkingDayAsPodDate"); } } }
        public bool OFF_UseQueue { get { return _OFF_UseQueue; } private set { if (_OFF_UseQueue != value) { _OFF_UseQueue = value; OnPropertyChanged("OFF_UseQueue"); } } }
        public bool OFF_UseScheduledPlanning { get { return _OFF_UseScheduledPlanning; } private set { if (_OFF_UseScheduledPlanning != value) { _OFF_UseScheduledPlanning = value; OnPropertyChanged("OFF_UseScheduledPlanning"); } } }
        public bool OFF_UseWeightCorrectionFromTerminalApp { get { return _OFF_UseWeightCorrectionFromTerminalApp; } private set { if (_OFF_UseWeightCorrectionFromTerminalApp != value) { _OFF_UseWeightCorrectionFromTerminalApp = value; OnPropertyChanged("OFF_UseWeightCorrectionFromTerminalApp"); } } }
        public int OFF_USR_Id_ExternalMessaging { get { return _OFF_USR_Id_ExternalMessaging; } private set { if (_OFF_USR_Id_ExternalMessaging != value) { _OFF_USR_Id_ExternalMessaging = value; OnPropertyChanged("OFF_USR_Id_ExternalMessaging"); } } }
        public int OFF_USR_Id_Internet { get { return _OFF_USR_Id_Internet; } private set { if (_OFF_USR_Id_Internet != value) { _OFF_USR_Id_Internet = value; OnPropertyChanged("OFF_USR_Id_Internet"); } } }
        public int OFF_USR_Id_MDC { get { return _OFF_USR_Id_MDC; } private set { if (_OFF_USR_Id_MDC != value) { _OFF_USR_Id_MDC = value; OnPropertyChanged("OFF_USR_Id_MDC"); } } }
        public int OFF_USR_Id_System { get { return _OFF_USR_Id_System; } private set { if (_OFF_USR_Id_System != value) { _OFF_USR_Id_System = value; OnPropertyChanged("OFF_USR_Id_System"); } } }
        public int OFF_USR_Id_TerminalApplication { get { return _OFF_USR_Id_TerminalApplication; } private set { if (_OFF_USR_Id_TerminalApplication != value) { _OFF_USR_Id_TerminalApplication = value; OnPropertyChanged("OFF_USR_Id_TerminalApplication"); } } }
        public bool OFF_ValidateEdiOrders { get { return _OFF_ValidateEdiOrders; } private set { if (_OFF_ValidateEdiOrders != value) { _OFF_ValidateEdiOrders = value; OnPropertyChanged("OFF_ValidateEdiOrders"); } } }
        public bool OFF_ValidOrder { get { return _OFF_ValidOrder; } private set { if (_OFF_ValidOrder != value) { _OFF_ValidOrder = value; OnPropertyChanged("OFF_ValidOrder"); } } }
        public string OFF_VatNumber { get { return _OFF_VatNumber; } private set { if (_OFF_VatNumber != value) { _OFF_VatNumber = value; OnPropertyChanged("OFF_VatNumber"); } } }
        public int OFF_VHC_Id_AutoDispatch { get { return _OFF_VHC_Id_AutoDispatch; } private set { if (_OFF_VHC_Id_AutoDispatch != value) { _OFF_VHC_Id_AutoDispatch = value; OnPropertyChanged("OFF_VHC_Id_AutoDispatch"); } } }
        public int OFF_WCA_Id { get { return _OFF_WCA_Id; } private set { if (_OFF_WCA_Id != value) { _OFF_WCA_Id = value; OnPropertyChanged("OFF_WCA_Id"); } } }
        public int OFF_WSS_Id { get { return _OFF_WSS_Id; } private set { if (_OFF_WSS_Id != value) { _OFF_WSS_Id = value; OnPropertyChanged("OFF_WSS_Id"); } } }
        public string OFF_ZipCodeInv { get { return _OFF_ZipCodeInv; } private set { if (_OFF_ZipCodeInv != value) { _OFF_ZipCodeInv = value; OnPropertyChanged("OFF_ZipCodeInv"); } } }
        public Guid SYS_Guid { get { return _SYS_Guid; } private set { if (_SYS_Guid != value) { _SYS_Guid = value; OnPropertyChanged("SYS_Guid"); } } }

        public string OFF_MsGraphTenantId { get { return _OFF_MsGraphTenantId; } private set { if (_OFF_MsGraphTenantId != value) { _OFF_MsGraphTenantId = value; OnPropertyChanged("OFF_MsGraphTenantId"); } } }
        public string OFF_MsGraphClientId { get { return _OFF_MsGraphClientId; } private set { if (_OFF_MsGraphClientId != value) { _OFF_MsGraphClientId = value; OnPropertyChanged("OFF_MsGraphClientId"); } } }
        public string OFF_MsGraphClientSecret { get { return _OFF_MsGraphClientSecret; } private set { if (_OFF_MsGraphClientSecret != value) { _OFF_MsGraphClientSecret = value; OnPropertyChanged("OFF_MsGraphClientSecret"); } } }
        public bool OFF_MsGraphUseDraftBeforeSending { get { return _OFF_MsGraphUseDraftBeforeSending; } private set { if (_OFF_MsGraphUseDraftBeforeSending != value) { _OFF_MsGraphUseDraftBeforeSending = value; OnPropertyChanged("OFF_MsGraphUseDraftBeforeSending"); } } }
        public bool OFF_MsGraphSaveSentMails { get { return _OFF_MsGraphSaveSentMails; } private set { if (_OFF_MsGraphSaveSentMails != value) { _OFF_MsGraphSaveSentMails = value; OnPropertyChanged("OFF_MsGraphSaveSentMails"); } } }

        public Country Country => _cache.Countries.GetSingle(OFF_Id, OFF_COU_Id);

        public Currency Currency => _cache.Currencies.GetSingle(OFF_Id, OFF_CUR_Id);

        public override void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            Id = OFF_Id;
            OFF_AcceptedPaymentDifference = (decimal)dr["OFF_AcceptedPaymentDifference"];
            OFF_AccountingUseOrderRegion = (bool)dr["OFF_AccountingUseOrderRegion"];
            OFF_AccountingOutputMonthFromOrderDate = (bool)dr["OFF_AccountingOutputMonthFromOrderDate"];
            OFF_AccountingOutputMonthFromConsignment = (bool)dr["OFF_AccountingOutputMonthFromConsignment"];
            OFF_AccountingOutputFreightbillFromConsignment = (bool)dr["OFF_AccountingOutputFreightbillFromConsignment"];
            OFF_AccountNoBG = (string)dr["OFF_AccountNoBG"];
            OFF_AccountNoPG = (string)dr["OFF_AccountNoPG"];
            OFF_ACM_Id = (ACM_AutoDispatchCostCalculationMethod)(int)dr["OFF_ACM_Id"];
            OFF_ACT_Id = (ACT_AddressChainTimeSetting)(int)dr["OFF_ACT_Id"];
            OFF_AddPaymentDaysLateAllow = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["OFF_AddPaymentDaysLateAllow"]);
            OFF_AddrLine1Inv = (string)dr["OFF_AddrLine1Inv"];
            OFF_AddrLine2Inv = (string)dr["OFF_AddrLine2Inv"];
            OFF_AddrLine3Inv = (string)dr["OFF_AddrLine3Inv"];
            OFF_ADS_Id = (int)dr["OFF_ADS_Id"];
            OFF_ADS_Id_EditorForms = (int)dr["OFF_ADS_Id_EditorForms"];
            OFF_AllowAutomaticMultiRouting = (bool)dr["OFF_AllowAutomaticMultiRouting"];
            OFF_AllowPackageChangeInvoiceClosed = (bool)dr["OFF_AllowPackageChangeInvoiceClosed"];
            OFF_AllowToRecalculateETAAutomatically = (bool)dr["OFF_AllowToRecalculateETAAutomatically"];
            OFF_AllowToRecalculateRouteAutomatically = (bool)dr["OFF_AllowToRecalculateRouteAutomatically"];
            OFF_AlwaysUpdateScanStatus = (bool)dr["OFF_AlwaysUpdateScanStatus"];
            OFF_ARG_Id = (int)dr["OFF_ARG_Id"];
            OFF_ASC_Id = (int)dr["OFF_ASC_Id"];
            OFF_AutoDispatchDepth = (int)dr["OFF_AutoDispatchDepth"];
            OFF_AutoDispatchExistingOrdersOnServiceChanged = (bool)dr["OFF_AutoDispatchExistingOrdersOnServiceChanged"];
            OFF_AutoDispatchRouteInstanceDays = (int)dr["OFF_AutoDispatchRouteInstanceDays"];
            OFF_BAA_Id_AutomaticPayment = (int)dr["OFF_BAA_Id_AutomaticPayment"];
            OFF_BackgroundInternetImage = Util.CheckForNullableByteArray(dr["OFF_BackgroundInternetImage"]);
            OFF_BalanceSharingFactorsUsingDistance = (bool)dr["OFF_BalanceSharingFactorsUsingDistance"];
            OFF_BankDetailsInv = (string)dr["OFF_BankDetailsInv"];
            OFF_BAT_Id_AutomaticPayment = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_BAT_Id_AutomaticPayment"]);
            OFF_BAT_Id_NegativeSupplierBills = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_BAT_Id_NegativeSupplierBills"]);
            OFF_BIC = (string)dr["OFF_BIC"];
            OFF_BlockDeliveryScanningWrongShipment = (bool)dr["OFF_BlockDeliveryScanningWrongShipment"];
            OFF_BoardLocation = (string)dr["OFF_BoardLocation"];
            OFF_CAC_Id = (CAC_CommissionAccountingType)Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_CAC_Id"]);
            OFF_CEG_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_CEG_Id"]);
            OFF_CheckCreditForPayers = (bool)dr["OFF_CheckCreditForPayers"];
            OFF_CheckReadyForInvoicingPendingChanges = (bool)dr["OFF_CheckReadyForInvoicingPendingChanges"];
            OFF_CII_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_CII_Id"]);
            OFF_CityInv = (string)dr["OFF_CityInv"];
            OFF_CNT_Id = (int)dr["OFF_CNT_Id"];
            OFF_Code = (string)dr["OFF_Code"];
            OFF_CompanyInv = (string)dr["OFF_CompanyInv"];
            OFF_ConsignmentChildrenCostAccounting = (bool)dr["OFF_ConsignmentChildrenCostAccounting"];
            OFF_ConsolidateOnInScan = (bool)dr["OFF_ConsolidateOnInScan"];
            OFF_ConstructionCompany = (bool)dr["OFF_ConstructionCompany"];
            OFF_ContactEmailInv = (string)dr["OFF_ContactEmailInv"];
            OFF_ContactFaxInv = (string)dr["OFF_ContactFaxInv"];
            OFF_ContactPhoneInv = (string)dr["OFF_ContactPhoneInv"];
            OFF_ContactUrlInv = (string)dr["OFF_ContactUrlInv"];
            OFF_COU_Id = (int)dr["OFF_COU_Id"];
            OFF_CreatePriceItemsAutoPricing = (bool)dr["OFF_CreatePriceItemsAutoPricing"];
            OFF_CUC_Id = (int)dr["OFF_CUC_Id"];
            OFF_CUR_Id = (int)dr["OFF_CUR_Id"];
            OFF_CUS_Id_FreightBillScanAutoCreate = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_CUS_Id_FreightBillScanAutoCreate"]);
            OFF_CutoffTimeWorkStartTime = Cyritia.Main.Utility.Util.CheckForNullLocalTime(dr["OFF_CutoffTimeWorkStartTime"]);
            OFF_DefaultPhonePrefix = (string)dr["OFF_DefaultPhonePrefix"];
            OFF_DispatchAllowVehicleAndDriverIndependently = (bool)dr["OFF_DispatchAllowVehicleAndDriverIndependently"];
            OFF_DispatchConnectShipmentsByDriver = (bool)dr["OFF_DispatchConnectShipmentsByDriver"];
            OFF_DispatchConnectShipmentsByVehicle = (bool)dr["OFF_DispatchConnectShipmentsByVehicle"];
            OFF_DoNotExpectPOD = (bool)dr["OFF_DoNotExpectPOD"];
            OFF_DontClearSortOrderOnResourceChange = (bool)dr["OFF_DontClearSortOrderOnResourceChange"];
            OFF_EarliestSMSTime = Cyritia.Main.Utility.Util.CheckForNullableLocalTime(dr["OFF_EarliestSMSTime"]);
            OFF_EarlyPrintOnInScan = (bool)dr["OFF_EarlyPrintOnInScan"];
            OFF_EconomicUnit1Name = (string)dr["OFF_EconomicUnit1Name"];
            OFF_EconomicUnit2Name = (string)dr["OFF_EconomicUnit2Name"];
            OFF_EconomicUnit3Name = (string)dr["OFF_EconomicUnit3Name"];
            OFF_EconomicUnit4Name = (string)dr["OFF_EconomicUnit4Name"];
            OFF_EconomicUnit5Name = (string)dr["OFF_EconomicUnit5Name"];
            OFF_EmailAddress = (string)dr["OFF_EmailAddress"];
            OFF_EmailAddressCc = (string)dr["OFF_EmailAddressCc"];
            OFF_EmailAddressDispatch = (string)dr["OFF_EmailAddressDispatch"];
            OFF_EMP_Id_AutoDispatch = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_EMP_Id_AutoDispatch"]);
            OFF_EnableInternalCustomers = (bool)dr["OFF_EnableInternalCustomers"];
            OFF_ExtraDimension1Name = (string)dr["OFF_ExtraDimension1Name"];
            OFF_ExtraDimension2Name = (string)dr["OFF_ExtraDimension2Name"];
            OFF_ExtraDimension3Name = (string)dr["OFF_ExtraDimension3Name"];
            OFF_ExtraDimension4Name = (string)dr["OFF_ExtraDimension4Name"];
            OFF_ExtraDimension5Name = (string)dr["OFF_ExtraDimension5Name"];
            OFF_ExtraId1Name = (string)dr["OFF_ExtraId1Name"];
            OFF_ExtraId2Name = (string)dr["OFF_ExtraId2Name"];
            OFF_ExtraId3Name = (string)dr["OFF_ExtraId3Name"];
            OFF_ExtraId4Name = (string)dr["OFF_ExtraId4Name"];
            OFF_ExtraId5Name = (string)dr["OFF_ExtraId5Name"];
            OFF_FEG_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_FEG_Id"]);
            OFF_FreightBillScanAutoCreateOrder = (bool)dr["OFF_FreightBillScanAutoCreateOrder"];
            OFF_FreightBillScanSetStatusOnFinalDelivery = (bool)dr["OFF_FreightBillScanSetStatusOnFinalDelivery"];
            OFF_GenerateFreightBillNumberScheduledOrders = (bool)dr["OFF_GenerateFreightBillNumberScheduledOrders"];
            OFF_GeneratePackageIdScheduledOrders = (bool)dr["OFF_GeneratePackageIdScheduledOrders"];
            OFF_GIP_Id_AddressLocation = (GIP_GISProvider)Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_AddressLocation"]);
            OFF_GIP_Id_Distance = (GIP_GISProvider)Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_Distance"]);
            OFF_GIP_Id_Map = (GIP_GISProvider)Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_Map"]);
            OFF_GIP_Id_MultiRouting = (GIP_GISProvider)Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_MultiRouting"]);
            OFF_GIP_Id_Routing = (GIP_GISProvider)Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_GIP_Id_Routing"]);
            OFF_GiveAutoDispatchDeliveryPointsToLineHaul = (bool)dr["OFF_GiveAutoDispatchDeliveryPointsToLineHaul"];
            OFF_GiveAutoDispatchPickupPointsToLineHaul = (bool)dr["OFF_GiveAutoDispatchPickupPointsToLineHaul"];
            OFF_GoogleAnalyticsKey = (string)dr["OFF_GoogleAnalyticsKey"];
            OFF_InternetEmbedUrl = (string)dr["OFF_InternetEmbedUrl"];
            OFF_GrossCalculationCurrencyExtraSupplierBill = (bool)dr["OFF_GrossCalculationCurrencyExtraSupplierBill"];
            OFF_GrossCalculationFuelExtraSupplierBill = (bool)dr["OFF_GrossCalculationFuelExtraSupplierBill"];
            OFF_GroupQueueByRegion = (bool)dr["OFF_GroupQueueByRegion"];
            OFF_GroupQueueByVehicleType = (bool)dr["OFF_GroupQueueByVehicleType"];
            OFF_GroupQueueByZone = (bool)dr["OFF_GroupQueueByZone"];
            OFF_Guid = (Guid)dr["OFF_Guid"];
            OFF_HasBackgroundInternetImage = (bool)dr["OFF_HasBackgroundInternetImage"];
            OFF_HasInternetImage = (bool)dr["OFF_HasInternetImage"];
            OFF_HasLargeImage = (bool)dr["OFF_HasLargeImage"];
            OFF_HasSmallImage = (bool)dr["OFF_HasSmallImage"];
            OFF_HideUntilScanned = Cyritia.Main.Utility.Util.CheckForNullableBool(dr["OFF_HideUntilScanned"]);
            OFF_IAG_Id = (int)dr["OFF_IAG_Id"];
            OFF_IBAN = (string)dr["OFF_IBAN"];
            OFF_IIR_Id = (int)dr["OFF_IIR_Id"];
            OFF_IMG_Id_BackgroundInternet = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_IMG_Id_BackgroundInternet"]);
            OFF_IMG_Id_Internet = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_IMG_Id_Internet"]);
            OFF_IMG_Id_Large = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_IMG_Id_Large"]);
            OFF_IMG_Id_Small = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_IMG_Id_Small"]);
            OFF_IMO_Id = (IMO_InvoicingMode)(int)dr["OFF_IMO_Id"];
            OFF_IncludeInStatistics = Cyritia.Main.Utility.Util.CheckForNullableBool(dr["OFF_IncludeInStatistics"]);
            OFF_InternetBaseUrl = (string)dr["OFF_InternetBaseUrl"];
            OFF_InternetPrivacyPolicyUrl = (string)dr["OFF_InternetPrivacyPolicyUrl"];
            OFF_InternetGoogleApiKey = (string)dr["OFF_InternetGoogleApiKey"];
            OFF_InternetImage = Util.CheckForNullableByteArray(dr["OFF_InternetImage"]);
            OFF_InternetImageUrl = (string)dr["OFF_InternetImageUrl"];
            OFF_InternetName = (string)dr["OFF_InternetName"];
            OFF_InternetShowTTUrl = (bool)dr["OFF_InternetShowTTUrl"];
            OFF_InternetTTMessage = (string)dr["OFF_InternetTTMessage"];
            OFF_INU_Id = (INU_InvoiceNumberOrder)(int)dr["OFF_INU_Id"];
            OFF_InvoiceDateNotBefore = Cyritia.Main.Utility.Util.CheckForNullableLocalDate(dr["OFF_InvoiceDateNotBefore"]);
            OFF_InvoiceIncludeUntypedAttachments = (bool)dr["OFF_InvoiceIncludeUntypedAttachments"];
            OFF_InvoiceNegativePriceItemsAsCorrections = (bool)dr["OFF_InvoiceNegativePriceItemsAsCorrections"];
            OFF_InvoicePricesIncludeCurrencyExtra = (bool)dr["OFF_InvoicePricesIncludeCurrencyExtra"];
            OFF_InvoicePricesIncludeDeliveryOptions = (bool)dr["OFF_InvoicePricesIncludeDeliveryOptions"];
            OFF_InvoicePricesIncludeFuelExtra = (bool)dr["OFF_InvoicePricesIncludeFuelExtra"];
            OFF_InvoiceReference = (string)dr["OFF_InvoiceReference"];
            OFF_InvoiceShowAccountingDate = (bool)dr["OFF_InvoiceShowAccountingDate"];
            OFF_InvoiceShowFromDate = (bool)dr["OFF_InvoiceShowFromDate"];
            OFF_InvText = (string)dr["OFF_InvText"];
            OFF_IOS_Id = (int)dr["OFF_IOS_Id"];
            OFF_IOS_Id_Employee = (int)dr["OFF_IOS_Id_Employee"];
            OFF_IOS_Id_Subcontractor = (int)dr["OFF_IOS_Id_Subcontractor"];
            OFF_IOS_Id_Supplier = (int)dr["OFF_IOS_Id_Supplier"];
            OFF_IOS_Id_Terminal = (int)dr["OFF_IOS_Id_Terminal"];
            OFF_IOS_Id_Vehicle = (int)dr["OFF_IOS_Id_Vehicle"];
            OFF_IPC_Id = (int)dr["OFF_IPC_Id"];
            OFF_ITS_Id = (int)dr["OFF_ITS_Id"];
            OFF_KeepConsolidateOnInScan = (bool)dr["OFF_KeepConsolidateOnInScan"];
            OFF_KeepDoNotExpectPOD = (bool)dr["OFF_KeepDoNotExpectPOD"];
            OFF_KeepExtraId1 = (bool)dr["OFF_KeepExtraId1"];
            OFF_KeepExtraId2 = (bool)dr["OFF_KeepExtraId2"];
            OFF_KeepExtraId3 = (bool)dr["OFF_KeepExtraId3"];
            OFF_KeepExtraId4 = (bool)dr["OFF_KeepExtraId4"];
            OFF_KeepExtraId5 = (bool)dr["OFF_KeepExtraId5"];
            OFF_KeepFreightBill = (bool)dr["OFF_KeepFreightBill"];
            OFF_KeepGoodsType = (bool)dr["OFF_KeepGoodsType"];
            OFF_KeepHideUntilScanned = (bool)dr["OFF_KeepHideUntilScanned"];
            OFF_KeepIncludeInStatistics = (bool)dr["OFF_KeepIncludeInStatistics"];
            OFF_KeepLooseItems = (bool)dr["OFF_KeepLooseItems"];
            OFF_KeepNoEDIExportToTerminal = (bool)dr["OFF_KeepNoEDIExportToTerminal"];
            OFF_KeepNotToBeCredited = (bool)dr["OFF_KeepNotToBeCredited"];
            OFF_KeepNotToBeInvoiced = (bool)dr["OFF_KeepNotToBeInvoiced"];
            OFF_KeepReadyForInvoicing = (bool)dr["OFF_KeepReadyForInvoicing"];
            OFF_KeepReceiversInfo = (bool)dr["OFF_KeepReceiversInfo"];
            OFF_KeepReceiversRef = (bool)dr["OFF_KeepReceiversRef"];
            OFF_KeepRegion = (bool)dr["OFF_KeepRegion"];
            OFF_KeepResetOrderDateOnScan = (bool)dr["OFF_KeepResetOrderDateOnScan"];
            OFF_KeepSendersInfo = (bool)dr["OFF_KeepSendersInfo"];
            OFF_KeepSendersRef = (bool)dr["OFF_KeepSendersRef"];
            OFF_KeepTrail = (bool)dr["OFF_KeepTrail"];
            OFF_KeepValidOrder = (bool)dr["OFF_KeepValidOrder"];
            OFF_LargeImage = Util.CheckForNullableByteArray(dr["OFF_LargeImage"]);
            OFF_LatestSMSTime = Cyritia.Main.Utility.Util.CheckForNullableLocalTime(dr["OFF_LatestSMSTime"]);
            OFF_LiveStatisticsInterval = (int)dr["OFF_LiveStatisticsInterval"];
            OFF_LockConsecutiveShipments = (bool)dr["OFF_LockConsecutiveShipments"];
            OFF_LockOrderOnInvoiceStatus = (bool)dr["OFF_LockOrderOnInvoiceStatus"];
            OFF_LogOrderViewing = (bool)dr["OFF_LogOrderViewing"];
            OFF_LookupCurrentOfficeResourcesOnly = (bool)dr["OFF_LookupCurrentOfficeResourcesOnly"];
            OFF_ManualInvoiceDateWhenCreate = (bool)dr["OFF_ManualInvoiceDateWhenCreate"];
            OFF_MEG_Id = (int)dr["OFF_MEG_Id"];
            OFF_MRT_Id = (MRT_MasterResourceType)(int)dr["OFF_MRT_Id"];
            OFF_Name = (string)dr["OFF_Name"];
            OFF_NameInv = (string)dr["OFF_NameInv"];
            OFF_NewWorkingSessionResetsResourcePosition = (bool)dr["OFF_NewWorkingSessionResetsResourcePosition"];
            OFF_NoEDIExportToTerminal = (bool)dr["OFF_NoEDIExportToTerminal"];
            OFF_NoPrivateMessages = (bool)dr["OFF_NoPrivateMessages"];
            OFF_NoResetOrderDateAfterStatusChange = (bool)dr["OFF_NoResetOrderDateAfterStatusChange"];
            OFF_NotToBeCredited = (bool)dr["OFF_NotToBeCredited"];
            OFF_NotToBeInvoiced = (bool)dr["OFF_NotToBeInvoiced"];
            OFF_NoWrongLocationScans = (bool)dr["OFF_NoWrongLocationScans"];
            OFF_OCT_Id_Inscan = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_OCT_Id_Inscan"]);
            OFF_OFF_Id_AutoDispatch = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_OFF_Id_AutoDispatch"]);
            OFF_OfficeDetailsInv = (string)dr["OFF_OfficeDetailsInv"];
            OFF_OffsetPrintoutsX = (decimal)dr["OFF_OffsetPrintoutsX"];
            OFF_OffsetPrintoutsY = (decimal)dr["OFF_OffsetPrintoutsY"];
            OFF_OrgNo = (string)dr["OFF_OrgNo"];
            OFF_OvtNumber = Util.CheckForNullString(dr["OFF_OvtNumber"]);
            OFF_PackageExtraId1Name = (string)dr["OFF_PackageExtraId1Name"];
            OFF_PackageExtraId2Name = (string)dr["OFF_PackageExtraId2Name"];
            OFF_PackageExtraId3Name = (string)dr["OFF_PackageExtraId3Name"];
            OFF_PackageExtraId4Name = (string)dr["OFF_PackageExtraId4Name"];
            OFF_PackageExtraId5Name = (string)dr["OFF_PackageExtraId5Name"];
            OFF_PackageMissingTimeout = (int)dr["OFF_PackageMissingTimeout"];
            OFF_PackageScanSetStatusOnFinalDelivery = (bool)dr["OFF_PackageScanSetStatusOnFinalDelivery"];
            OFF_PAI_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_PAI_Id"]);
            OFF_PAT_Id_WeightCorrection = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_PAT_Id_WeightCorrection"]);
            OFF_PaymentDateNotBefore = Cyritia.Main.Utility.Util.CheckForNullableLocalDate(dr["OFF_PaymentDateNotBefore"]);
            OFF_PhoneNo = (string)dr["OFF_PhoneNo"];
            OFF_PhoneNoDispatch = (string)dr["OFF_PhoneNoDispatch"];
            OFF_PLI_Id = (int)dr["OFF_PLI_Id"];
            OFF_PTL_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_PTL_Id"]);
            OFF_ReadyForInvoicing = (bool)dr["OFF_ReadyForInvoicing"];
            OFF_REG_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_REG_Id"]);
            OFF_RemarkTimeInv = (string)dr["OFF_RemarkTimeInv"];
            OFF_ResetOrderDateOnFirstScan = (bool)dr["OFF_ResetOrderDateOnFirstScan"];
            OFF_ROG_Id = (int)dr["OFF_ROG_Id"];
            OFF_ROS_Id_Auto = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_ROS_Id_Auto"]);
            OFF_ROS_Id_AutoMultiRouting = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_ROS_Id_AutoMultiRouting"]);
            OFF_RoutingAvoidFerries = (int)dr["OFF_RoutingAvoidFerries"];
            OFF_RoutingFallbackLocationLatitude = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["OFF_RoutingFallbackLocationLatitude"]);
            OFF_RoutingFallbackLocationLongitude = Cyritia.Main.Utility.Util.CheckForNullableDecimal(dr["OFF_RoutingFallbackLocationLongitude"]);
            OFF_RoutingOptimization = (int)dr["OFF_RoutingOptimization"];
            OFF_RPA_Id_Employee = (int)dr["OFF_RPA_Id_Employee"];
            OFF_RPA_Id_Subcontractor = (int)dr["OFF_RPA_Id_Subcontractor"];
            OFF_RPA_Id_Supplier = (int)dr["OFF_RPA_Id_Supplier"];
            OFF_ScalePrintoutsToPrintArea = (bool)dr["OFF_ScalePrintoutsToPrintArea"];
            OFF_SCO_Id_AutoDispatch = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_SCO_Id_AutoDispatch"]);
            OFF_SelectDispatchDataFilterRegionAtStartup = (bool)dr["OFF_SelectDispatchDataFilterRegionAtStartup"];
            OFF_SendInternetOrderConfirmation = (bool)dr["OFF_SendInternetOrderConfirmation"];
            OFF_SeparateConstructionInvoices = (bool)dr["OFF_SeparateConstructionInvoices"];
            OFF_SeparateInvoiceNumbersForRegions = (bool)dr["OFF_SeparateInvoiceNumbersForRegions"];
            OFF_SeparateNoFuelExtra = (bool)dr["OFF_SeparateNoFuelExtra"];
            OFF_ServiceTimeAdditionalStopSeconds = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["OFF_ServiceTimeAdditionalStopSeconds"]);
            OFF_ServiceTimeFirstStopSeconds = Cyritia.Main.Utility.Util.CheckForNullableInteger(dr["OFF_ServiceTimeFirstStopSeconds"]);
            OFF_SetResourceOnNewPriceItemFromMdc = (bool)dr["OFF_SetResourceOnNewPriceItemFromMdc"];
            OFF_ShowCurrentOfficeInternetOrdersOnly = (bool)dr["OFF_ShowCurrentOfficeInternetOrdersOnly"];
            OFF_ShowSplitShipmentHeadShipment = (bool)dr["OFF_ShowSplitShipmentHeadShipment"];
            OFF_ShowSplitShipmentWindow = (bool)dr["OFF_ShowSplitShipmentWindow"];
            OFF_SieCustomer = (string)dr["OFF_SieCustomer"];
            OFF_SieDate = (string)dr["OFF_SieDate"];
            OFF_SieEconomicUnit1 = (string)dr["OFF_SieEconomicUnit1"];
            OFF_SieEconomicUnit2 = (string)dr["OFF_SieEconomicUnit2"];
            OFF_SieEconomicUnit3 = (string)dr["OFF_SieEconomicUnit3"];
            OFF_SieEconomicUnit4 = (string)dr["OFF_SieEconomicUnit4"];
            OFF_SieEconomicUnit5 = (string)dr["OFF_SieEconomicUnit5"];
            OFF_SieRegion = (string)dr["OFF_SieRegion"];
            OFF_SieTransactionId = (string)dr["OFF_SieTransactionId"];
            OFF_SieVerification = (string)dr["OFF_SieVerification"];
            OFF_SmallImage = Util.CheckForNullableByteArray(dr["OFF_SmallImage"]);
            OFF_SMSId = (string)dr["OFF_SMSId"];
            OFF_SMSPassword = (string)dr["OFF_SMSPassword"];
            OFF_SMSSender = (string)dr["OFF_SMSSender"];
            OFF_SMTPEnableSSL = (bool)dr["OFF_SMTPEnableSSL"];
            OFF_SMTPLog = (bool)dr["OFF_SMTPLog"];
            OFF_SMTPPassword = (string)dr["OFF_SMTPPassword"];
            OFF_SMTPPort = Util.IntegerOrNull(dr["OFF_SMTPPort"]);
            OFF_SMTPServer = (string)dr["OFF_SMTPServer"];
            OFF_SMTPUsername = (string)dr["OFF_SMTPUsername"];
            OFF_SortOnLastNameInResourcePicker = (bool)dr["OFF_SortOnLastNameInResourcePicker"];
            OFF_SpawnNewOrderOnScanMissingPackage = (bool)dr["OFF_SpawnNewOrderOnScanMissingPackage"];
            OFF_SplitPackages = (bool)dr["OFF_SplitPackages"];
            OFF_SplitShipmentDuringTerminalScan = (bool)dr["OFF_SplitShipmentDuringTerminalScan"];
            OFF_StateInv = (string)dr["OFF_StateInv"];
            OFF_StreetInv = (string)dr["OFF_StreetInv"];
            OFF_StreetNoInv = (string)dr["OFF_StreetNoInv"];
            OFF_SupplierBillBeforeInvoice = (bool)dr["OFF_SupplierBillBeforeInvoice"];
            OFF_SupplierBillOnlyAfterPaidInvoice = (bool)dr["OFF_SupplierBillOnlyAfterPaidInvoice"];
            OFF_SupplierBillPricesIncludeCurrencyExtra = (bool)dr["OFF_SupplierBillPricesIncludeCurrencyExtra"];
            OFF_SupplierBillPricesIncludeFuelExtra = (bool)dr["OFF_SupplierBillPricesIncludeFuelExtra"];
            OFF_TAX_Id = (int)dr["OFF_TAX_Id"];
            OFF_TAX_Id_DirectExpense = (int)dr["OFF_TAX_Id_DirectExpense"];
            OFF_TAX_Id_InvoiceInterest = (int)dr["OFF_TAX_Id_InvoiceInterest"];
            OFF_TAX_Id_InvoiceReminderFee = (int)dr["OFF_TAX_Id_InvoiceReminderFee"];
            OFF_TAX_Id_ReverseConstruction = (int)dr["OFF_TAX_Id_ReverseConstruction"];
            OFF_TerminalLogonAsHub = (bool)dr["OFF_TerminalLogonAsHub"];
            OFF_TerminalWorkTimeout = (int)dr["OFF_TerminalWorkTimeout"];
            OFF_TRA_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_TRA_Id"]);
            OFF_UncheckReadyForInvoicingOnAddServiceAdded = (bool)dr["OFF_UncheckReadyForInvoicingOnAddServiceAdded"];
            OFF_UncheckReadyForInvoicingOnPriceItemAdded = (bool)dr["OFF_UncheckReadyForInvoicingOnPriceItemAdded"];
            OFF_UpdateCollectionFreights = (bool)dr["OFF_UpdateCollectionFreights"];
            OFF_UseContainerPlanning = (bool)dr["OFF_UseContainerPlanning"];
            OFF_UseCurrentVatCorrections = (bool)dr["OFF_UseCurrentVatCorrections"];
            OFF_UseHttpSMS = (bool)dr["OFF_UseHttpSMS"];
            OFF_UseMigratedPixie = (bool)dr["OFF_UseMigratedPixie"];
            OFF_UseNextWorkingDayAsPodDate = (bool)dr["OFF_UseNextWorkingDayAsPodDate"];
            OFF_UseQueue = (bool)dr["OFF_UseQueue"];
            OFF_UseScheduledPlanning = (bool)dr["OFF_UseScheduledPlanning"];
            OFF_UseWeightCorrectionFromTerminalApp = (bool)dr["OFF_UseWeightCorrectionFromTerminalApp"];
            OFF_USR_Id_ExternalMessaging = (int)dr["OFF_USR_Id_ExternalMessaging"];
            OFF_USR_Id_Internet = (int)dr["OFF_USR_Id_Internet"];
            OFF_USR_Id_MDC = (int)dr["OFF_USR_Id_MDC"];
            OFF_USR_Id_System = (int)dr["OFF_USR_Id_System"];
            OFF_USR_Id_TerminalApplication = (int)dr["OFF_USR_Id_TerminalApplication"];
            OFF_ValidateEdiOrders = (bool)dr["OFF_ValidateEdiOrders"];
            OFF_ValidOrder = (bool)dr["OFF_ValidOrder"];
            OFF_VatNumber = Util.CheckForNullString(dr["OFF_VatNumber"]);
            OFF_VHC_Id_AutoDispatch = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_VHC_Id_AutoDispatch"]);
            OFF_WCA_Id = (int)dr["OFF_WCA_Id"];
            OFF_WSS_Id = Cyritia.Main.Utility.Util.CheckForNullInteger(dr["OFF_WSS_Id"]);
            OFF_ZipCodeInv = (string)dr["OFF_ZipCodeInv"];
            SYS_Guid = (Guid)dr["SYS_Guid"];
            OFF_MsGraphTenantId = (string)dr["OFF_MsGraphTenantId"];
            OFF_MsGraphClientId = (string)dr["OFF_MsGraphClientId"];
            OFF_MsGraphClientSecret = (string)dr["OFF_MsGraphClientSecret"];
            OFF_MsGraphUseDraftBeforeSending = (bool)dr["OFF_MsGraphUseDraftBeforeSending"];
            OFF_MsGraphSaveSentMails = (bool)dr["OFF_MsGraphSaveSentMails"];
        }

        public override DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
        {
            return cacheDataSource.GetOffices(OFF_Id, 0);
        }

        public override DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
        {
            return cacheDataSource.GetOffices(OFF_Id, id);
        }
    }
}
