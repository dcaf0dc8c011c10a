using Cyritia.Main.Model.Cache;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces
{
    /// <summary>
    /// Contract for reading cached reference and settings data. Almost every member takes OFF_Id
    /// first, so reads are scoped to one office. Members come in two result shapes: a List of
    /// ResultContainer for the id-list lookups, and a raw DataSet for most single-id and child-row
    /// lookups. Callers must handle whichever shape a member declares.
    /// </summary>
    public interface ICache
    {
        //// Will get a list of RoundingRuleSets with RoundingRules
        List<ResultContainer> GetRoundingRuleSets(int OFF_Id, List<int> RRS_Ids);

        //// Will get a DataSet of RoundingRules for specfic
        DataSet GetRoundingRuleSetsRules(int OFF_Id, List<int> RRS_Ids, List<int> WRR_Ids);

        //// Will get a list of LengthRuleSets
        List<ResultContainer> GetLengthRuleSets(int OFF_Id, List<int> LRS_Ids);

        //// Will get a DataSet of LengthRuleSetRules for specfic
        DataSet GetLengthRuleSetRules(int OFF_Id, int LRS_Id);

        //// Will get a DataSet of all LengthRuleSetsRules
        //// ID to create spCacheChangeGetColumn indata type 'LengthRuleSetsRules'
        DataSet GetLengthRuleSetsRules(int OFF_Id);

        //// Will get a DataSet of Queries for a QuerySet
        DataSet GetQuerySetQueries(int OFF_Id, int QUS_Id, int QSQ_Id);

        //// Will get a DataSet of PodEditorSettings for specfic
        DataSet GetPodEditorSettings(int OFF_Id, int PSE_Id);

        //// Will get a DataSet of PodEditorColumnControls
        DataSet GetPodEditorColumnControls(int OFF_Id, int PCT_Id);

        //// Will get a DataSet of PodEditorColumnControlSettings for specfic
        DataSet GetPodEditorColumnControlSettings(int OFF_Id, int PSE_Id, int PCL_Id);

        //// Will get a DataSet of TollAndEmissionVehicleTypes
        //// ID to create spCacheChangeGetColumn indata type 'TollAndEmissionVehicleTypes'
        DataSet GetTollAndEmissionVehicleTypes(int OFF_Id, int TEV_Id);

        //// Will get a DataSet of EmissionClasses for specfic
        DataSet GetEmissionClasses(int OFF_Id, int EMC_Id);

        //// Will get a DataSet of FuelExtraRates
        //// ID to create spCacheChangeGetColumn indata type 'FuelExtraRates'
        DataSet GetFuelExtraRates(int OFF_Id, int FEG_Id, int FER_Id);

        //// Will get a DataSet of FuelExtraRateRules for specfic
        DataSet GetFuelExtraRateRules(int OFF_Id, int FER_Id, int FRR_Id);

        /// <summary>
        /// Returns currency rates for the source currency CUR_Id_From, narrowed by CRA_Id. The
        /// parameter is named for the source currency only, so the target currency is not an input
        /// here.
        /// </summary>
        DataSet GetCurrencyRates(int OFF_Id, int CUR_Id_From, int CRA_Id);

        /// <summary>
        /// Takes only a list of HOH_Ids with no parent id, unlike most child lookups in this
        /// contract. It returns a DataSet rather than ResultContainers.
        /// </summary>
        DataSet GetHubOpeningHours(int OFF_Id, List<int> HOH_Ids);

        //// Will get a DataSet of PriceModes
        //// ID to create spCacheChangeGetColumn indata type 'PriceModes'
        DataSet GetPriceModes(int OFF_Id, List<int> PMO_Ids);

        //// Will get a DataSet of ResourceCreditingUnitTypes
        //// ID to create spCacheChangeGetColumn indata type 'ResourceCreditingUnitTypes'
        DataSet GetResourceCreditingUnitTypes(int OFF_Id, List<int> RCT_Ids);

        //// Will get a DataSet of ResourceCreditingStatuss
        //// ID to create spCacheChangeGetColumn indata type 'ResourceCreditingStatuses'
        DataSet GetResourceCreditingStatuses(int OFF_Id, List<int> RCS_Ids);

        //// Will get a DataSet of PriceTypes
        //// ID to create spCacheChangeGetColumn indata type 'PriceTypes'
        DataSet GetPriceTypes(int OFF_Id, List<int> PTY_Ids);

        //// Will get a DataSet of PriceExpenseTypes
        //// ID to create spCacheChangeGetColumn indata type 'PriceExpenseTypes'
        DataSet GetPriceExpenseTypes(int OFF_Id, List<int> PET_Ids);

        //// Will get a DataSet of Offices
        DataSet GetOffices(int OFF_Id, int id);

        //// Will get a list of PaymentImports
        List<ResultContainer> GetPaymentImports(int OFF_Id, List<int> PAI_Ids);

        //// Will get a DataSet of PaymentImportFormats for specfic
        DataSet GetPaymentImportFormats(int OFF_Id, int PAF_Id);

        //// Will get a DataSet of PriceCountableUnits
        //// ID to create spCacheChangeGetColumn indata type 'PriceCountableUnits'
        DataSet GetPriceCountableUnits(int OFF_Id, List<int> PCU_Ids);

        //// Will get a DataSet of PriceConditions
        DataSet GetPriceConditions(int OFF_Id, int PCC_Id);

        //// Will get a DataSet of PriceCollectionCalculationSubItems
        DataSet GetPriceCollectionCalculationSubItems(int OFF_Id, int PCC_Id);

        //// Will get a DataSet of DeliveryValidNexts
        DataSet GetDeliveryValidNexts(int OFF_Id, int DSI_Id, int DVN_Id);

        //// Will get a DataSet of accesses on objects grouped by parents
        DataSet GetUserAccessObjectsForParent(int OFF_Id, int USR_Id);

        //// Will get a DataSet of ReportObjects
        DataSet GetReportObjectsReport(int OFF_Id);

        //// Will get a DataSet of ReportObjects
        DataSet GetReportObjectReport(int OFF_Id, int ORE_Id);

        //// Will get a DataSet of AddressFormatElements
        DataSet GetAddressFormatElements(int OFF_Id, Model.Tables.ADF_AddressFormat ADF_Id, int ADS_Id);

        //// Will get a DataSet of AddressFormats for specfic
        DataSet GetAddressFormats(int OFF_Id, int ADF_Id);

        //// Will get a DataSet of AddressCountrys
        //// ID to create spCacheChangeGetColumn indata type 'AddressCountries'
        DataSet GetAddressCountries(int OFF_Id, List<int> ACO_Ids);

        //// Will get a DataSet of RouteRouteGroups
        DataSet GetRouteRouteGroups(int OFF_Id, List<int> ROU_Ids, List<int> RRG_Ids);

        //// Will get a DataSet of RouteStatusRules
        DataSet GetRouteStatusRules(int OFF_Id, int ROU_Id, int RSR_Id);

        //// Will get a DataSet of RouteServiceTypes
        DataSet GetRouteServiceTypes(int OFF_Id, int ROU_Id, int RST_Id);

        //// Will get a DataSet of AutoTrailRules
        DataSet GetAutoTrailRules(int OFF_Id, List<int> TRA_Ids, List<int> ATR_Ids);

        //// Will get a DataSet of PricePriceTypes
        //// ID to create spCacheChangeGetColumn indata type 'PricePriceTypes'
        DataSet GetPricePriceTypes(int OFF_Id);

        //// Will get a DataSet of PricePriceType for specfic
        DataSet GetPricePriceType(int OFF_Id, int PPT_Id);

        //// Will get a DataSet of OrderTabs
        DataSet GetOrderTabs(int OFF_Id, int OSE_Id, int OTA_Id);

        //// Will get a DataSet of OrderTabRows
        DataSet GetOrderTabRows(int OFF_Id, int OSE_Id, int OTR_Id, int USR_Id, string ComputerName);

        //// Will get a DataSet of OrderTabItemSettings
        DataSet GetOrderTabItemSettings(int OFF_Id, int OSE_Id, int ORS_Id, int USR_Id, string ComputerName);

        //// Will get a DataSet of FormUserControlss
        DataSet GetFormUserControls(int OFF_Id, int FOS_Id);

        //// Will get a DataSet of PackageColumnControlsOld
        DataSet GetPackageColumnControlsOld(int OFF_Id, int PGS_Id);

        //// Will get a DataSet of OrderAgreements
        DataSet GetOrderAgreements(int OFF_Id, int OAG_Id);

        //// Will get a DataSet of ContainerTypes
        DataSet GetContainerTypes(int OFF_Id, int COT_Id);

        //// Will get a DataSet of PodColumnControlSettings
        DataSet GetPodColumnControlSettings(int OFF_Id, int POS_Id);

        //// Will get a DataSet of DangerousGoodsColumnControlSettings
        DataSet GetDangerousGoodsColumnControlSettings(int OFF_Id, int DGS_Id);

        //// Will get a DataSet of NotificationTypes
        DataSet GetNotificationTypes(int OFF_Id, int NOT_Id);

        //// Will get a DataSet of PriceServiceTimes
        DataSet GetPriceServiceTimes(int OFF_Id, int PST_Id, int STG_Id, int PSM_Id);

        //// Will get a DataSet of PriceServiceVehicleTypes
        DataSet GetPriceServiceVehicleTypes(int OFF_Id, int PST_Id, int PSV_Id);

        //// Will get a DataSet of PriceServiceAddServices
        DataSet GetPriceServiceAddServices(int OFF_Id, int PST_Id, int PSA_Id);

        //// Will get a DataSet of ResourcePricingSettings
        DataSet GetResourcePricingSettings(int OFF_Id, int RPS_Id);

        //// Will get a DataSet of OfficeResourcePricings
        DataSet GetOfficeResourcePricings(int OFF_Id, int RPS_Id, int ORP_Id);

        //// Will get a DataSet of ResourcePriceServiceTypeFactors
        DataSet GetResourcePriceServiceTypeFactors(int OFF_Id, int RPS_Id, int RPF_Id);

        //// Will get a DataSet of SubcontractorDeliveryOptions
        DataSet GetSubcontractorDeliveryOptions(int OFF_Id, int SCO_Id, int SDO_Id);

        //// Will get a DataSet of ShipmentChangeElements
        DataSet GetShipmentChangeElements(int OFF_Id, int SCE_Id);

        //// Will get a DataSet of ConsignmentTypes
        DataSet GetConsignmentTypes(int OFF_Id, int CNT_Id);

        //// Will get a DataSet of ConsignmentTypeAutoConsignmentColumnControlSettingss
        DataSet GetConsignmentTypeAutoConsignmentColumnControlSettings(int OFF_Id, int CNT_Id, int CTC_Id);

        //// Will get a DataSet of CorrectionTypes for specfic
        DataSet GetCorrectionTypes(int OFF_Id, int CTY_Id);

        /// <summary>
        /// Returns package scan types for the office, narrowed by PSY_Id.
        /// </summary>
        DataSet GetPackageScanTypes(int OFF_Id, int PSY_Id);

        //// Will get a DataSet of AddressTypes
        //// ID to create spCacheChangeGetColumn indata type 'AddressTypes'
        DataSet GetAddressTypes(int OFF_Id, int ADT_Id);

        /// <summary>
        /// Returns price item types for the office, narrowed by PIY_Id.
        /// </summary>
        DataSet GetPriceItemTypes(int OFF_Id, int PIY_Id);

        /// <summary>
        /// Returns resource price copy modes for the office, narrowed by RPC_Id.
        /// </summary>
        DataSet GetResourcePriceCopyModes(int OFF_Id, int RPC_Id);

        /// <summary>
        /// Returns price accounting groups for the office, narrowed by PAG_Id.
        /// </summary>
        DataSet GetPriceAccountingGroups(int OFF_Id, int PAG_Id);

        /// <summary>
        /// Child lookup. PAG_Id is the parent group and PAA_Id is the account within it, matching
        /// the id used by GetPriceAccountingGroups.
        /// </summary>
        DataSet GetPriceAccountingAccounts(int OFF_Id, int PAG_Id, int PAA_Id);

        /// <summary>
        /// Returns product groups for the office, narrowed by PRG_Id.
        /// </summary>
        DataSet GetProductGroups(int OFF_Id, int PRG_Id);

        /// <summary>
        /// Returns message types for the office, narrowed by MET_Id.
        /// </summary>
        DataSet GetMessageTypes(int OFF_Id, int MET_Id);

        /// <summary>
        /// Returns accounts as ResultContainers for the ACC_Ids given, scoped to the office.
        /// </summary>
        List<ResultContainer> GetAccounts(int OFF_Id, List<int> ACC_Ids);

        //// Will get a DataSet of WorkTypes for specfic
        DataSet GetWorkTypes(int OFF_Id, int WOT_Id);

        //// Will get a DataSet of ExternalDataMessageTypes
        //// ID to create spCacheChangeGetColumn indata type 'ExternalDataMessageTypes'
        DataSet GetExternalDataMessageTypes(int OFF_Id, int EMT_Id);

        //// Will get a DataSet of ExternalDataResponseTypes
        //// ID to create spCacheChangeGetColumn indata type 'ExternalDataResponseTypes'
        DataSet GetExternalDataResponseTypes(int OFF_Id, int ERT_Id);

        //// Will get a DataSet of InvoicePeriodTypes
        //// ID to create spCacheChangeGetColumn indata type 'InvoicePeriodTypes'
        DataSet GetInvoicePeriodTypes(int OFF_Id, int IPT_Id);

        //// Will get a DataSet of PriceAccountingTypes for specfic
        //// ID to create spCacheChangeGetColumn indata type 'PriceAccountingTypes'
        DataSet GetPriceAccountingTypes(int OFF_Id, int PAE_Id);

        //// Will get a list of AccountingProjects
        List<ResultContainer> GetAccountingProjects(int OFF_Id, List<int> APR_Ids);

        //// Will get a DataSet of AccountingSchemes
        DataSet GetAccountingSchemes(int OFF_Id, List<int> ASC_Ids);

        //// Will get a DataSet of MobileDataSettingKeys
        DataSet GetMobileDataSettingKeys(int OFF_Id, int MSK_Id);

        //// Will get a DataSet of VehicleTypeCapacitys
        DataSet GetVehicleTypeCapacities(int OFF_Id, int VHT_Id, int VTC_Id);

        //// Will get a DataSet of VehicleTypeDeliveryOptions
        DataSet GetVehicleTypeDeliveryOptions(int OFF_Id, int VHT_Id, int VTD_Id);

        //// Will get a DataSet of VehicleDeliveryOptions
        DataSet GetVehicleDeliveryOptions(int OFF_Id, int VHC_Id, int VDO_Id);

        //// Will get a DataSet of VehicleCapacitys
        DataSet GetVehicleCapacities(int OFF_Id, int VHC_Id, int VCA_Id);

        //// Will get a DataSet of ExternalDataFormats
        DataSet GetExternalDataFormats(int OFF_Id, int EDF_Id);

        //// Will get a DataSet of ExternalDataFixedFormatss
        DataSet GetExternalDataFixedFormats(int OFF_Id, int EFI_Id);

        //// Will get a DataSet of ExternalDataFixedFormatTypes
        //// ID to create spCacheChangeGetColumn indata type 'ExternalDataFixedFormatTypes'
        DataSet GetExternalDataFixedFormatTypes(int OFF_Id, int EIT_Id);

        //// Will get a DataSet of ExternalDataServicePoints
        DataSet GetExternalDataServicePoint(int OFF_Id, int EDS_Id);

        //// Will get a DataSet of ExternalFileExtensionTypes
        DataSet GetExternalFileExtensionTypes(int OFF_Id, int EFT_Id);

        //// Will get a DataSet of ExternalDataTransports
        DataSet GetExternalDataTransports(int OFF_Id, int ETP_Id);

        //// Will get a DataSet of VehicleInsulations
        DataSet GetVehicleInsulations(int OFF_Id, int VIN_Id);

        //// Will get a DataSet of VehicleTempMonitorings
        DataSet GetVehicleTempMonitorings(int OFF_Id, int VTM_Id);

        //// Will get a DataSet of CostTypes
        //// ID to create spCacheChangeGetColumn indata type 'CostTypes' 
        DataSet GetCostTypes(int OFF_Id, int COT_Id);

        //// Will get a DataSet of ExternalDataTextFields
        DataSet GetExternalDataTextFields(int OFF_Id, int ETF_Id);

        //// Will get a DataSet of InternetOrderElementActives
        DataSet GetInternetOrderElementActives(int OFF_Id, int IOA_Id);

        //// Will get a DataSet of InternetOrderSearchColumnControlSettings
        DataSet GetInternetOrderSearchColumnControlSettings(int OFF_Id, int ISS_Id);

        //// Will get a DataSet of InternetOrderElements
        DataSet GetInternetOrderElements(int OFF_Id, int IOE_Id);

        //// Will get a DataSet of InternetOrderSearchColumnControls
        DataSet GetInternetOrderSearchColumnControls(int OFF_Id, int ISC_Id);

        //// Will get a DataSet of ReportTypes
        DataSet GetReportTypes(int OFF_Id, int RET_Id);

        //// Will get a DataSet of ReportVersions
        DataSet GetReportVersions(int OFF_Id, int REV_Id);

        /// <summary>
        /// Pairs a parent list (ARG_Ids) with a child list (ARE_Ids). It returns a DataSet, whereas
        /// GetAccountsReceivableGroups returns ResultContainers for the same ARG ids.
        /// </summary>
        DataSet GetAccountsReceivables(int OFF_Id, List<int> ARG_Ids, List<int> ARE_Ids);

        /// <summary>
        /// Returns check digit calculations for the office, narrowed by CDC_Id.
        /// </summary>
        DataSet GetCheckDigitCalculations(int OFF_Id, int CDC_Id);

        /// <summary>
        /// Returns salary agreements for the office, narrowed by SAA_Id.
        /// </summary>
        DataSet GetSalaryAgreements(int OFF_Id, int SAA_Id);

        /// <summary>
        /// Takes a list of ACR_Ids but returns a DataSet, not ResultContainers.
        /// </summary>
        DataSet GetAccountingRules(int OFF_Id, List<int> ACR_Ids);

        /// <summary>
        /// Takes a list of ART_Ids and returns a DataSet. It has no parent rule id, so targets are
        /// not narrowed by ACR here.
        /// </summary>
        DataSet GetAccountingRuleTargets(int OFF_Id, List<int> ART_Ids);

        /// <summary>
        /// Returns free text message groups for the office, narrowed by FMG_Id.
        /// </summary>
        DataSet GetFreeTextMessageGroups(int OFF_Id, int FMG_Id);

        /// <summary>
        /// Takes only FMR_Id and no FMG group id, so results are not narrowed by group through this
        /// signature.
        /// </summary>
        DataSet GetFreeTextMessageGroupResources(int OFF_Id, int FMR_Id);

        /// <summary>
        /// Child lookup. PIS_Id is the price item setting and PIO_Id is the column control setting
        /// row under it.
        /// </summary>
        DataSet GetPriceItemColumnControlSettings(int OFF_Id, int PIS_Id, int PIO_Id);

        /// <summary>
        /// Child lookup keyed by OCY_Id as parent and OCC_Id as child.
        /// </summary>
        DataSet GetOrderCheckColumnControls(int OFF_Id, int OCY_Id, int OCC_Id);

        //// Will get a DataSet of CurrencyExtraRates for specfic
        DataSet GetCurrencyExtraRates(int OFF_Id, int CEG_Id, int CER_Id);

        //// Will get a DataSet of CurrencyExtraRateRules for specfic
        DataSet GetCurrencyExtraRateRules(int OFF_Id, int CER_Id, int CRR_Id);

        /// <summary>
        /// Returns trip cost groups for the office, narrowed by TCG_Id.
        /// </summary>
        DataSet GetTripCostGroups(int OFF_Id, int TCG_Id);

        //// Will get a DataSet of TripStatuss
        //// ID to create spCacheChangeGetColumn indata type 'TripStatuses'
        DataSet GetTripStatuses(int OFF_Id, int TST_Id);

        /// <summary>
        /// Returns time failure reasons for the office, narrowed by TFR_Id.
        /// </summary>
        DataSet GetTimeFailureReasons(int OFF_Id, int TFR_Id);

        /// <summary>
        /// Returns tariff collections for the office, narrowed by TCO_Id. The same TCO id is the
        /// parent list in GetTariffs.
        /// </summary>
        DataSet GetTariffCollections(int OFF_Id, int TCO_Id);

        /// <summary>
        /// Terminal printing places are keyed under a hub. HUB_Id is the parent and TPP_Id is the
        /// child.
        /// </summary>
        DataSet GetTerminalPrintingPlaces(int OFF_Id, int HUB_Id, int TPP_Id);

        //// Will get a list of RuralDistricts
        List<ResultContainer> GetRuralDistricts(int OFF_Id, List<int> RDI_Ids);

        //// Will get a DataSet of RuralDistrictZipCodes for specfic
        DataSet GetRuralDistrictZipCodes(int OFF_Id, int RDZ_Id);

        /// <summary>
        /// Returns price zone zip codes for the office, narrowed by PZZ_Id.
        /// </summary>
        DataSet GetPriceZoneZipCodes(int OFF_Id, int PZZ_Id);

        //// Will get a DataSet of GeoZoneZipCodes for specfic
        DataSet GetGeoZoneZipCodes(int OFF_Id, int GZZ_Id);

        /// <summary>
        /// TCO_Ids are the parent tariff collections and TAR_Ids are the tariffs. Both lists are
        /// passed as given.
        /// </summary>
        List<ResultContainer> GetTariffs(int OFF_Id, List<int> TCO_Ids, List<int> TAR_Ids);

        //// Will get a DataSet of TariffZoneCombinations for specfic
        DataSet GetTariffZoneCombinations(int OFF_Id, int TZC_Id);

        //// Will get a DataSet of OrderCheckSettings
        DataSet GetOrderCheckSettings(int OFF_Id, int OCS_Id);

        //// Will get a DataSet of OrderCheckColumnControlSettings
        DataSet GetOrderCheckColumnControlSettings(int OFF_Id, int OCS_Id, int OCO_Id);

        //// Will get a DataSet of PriceDistanceSummarisings for specfic
        DataSet GetPriceDistanceSummarisings(int OFF_Id, int PDS_Id);

        //// Will get a DataSet of PriceTimeSummarisings for specfic
        DataSet GetPriceTimeSummarisings(int OFF_Id, int PTS_Id);

        /// <summary>
        /// Child lookup. OCT_Id is the order combination type, the same id list used by
        /// GetOrderCombinationTypes. OCA_Id is the setting row.
        /// </summary>
        DataSet GetOrderCheckAutoConsolidationColumnControlSettings(int OFF_Id, int OCT_Id, int OCA_Id);

        /// <summary>
        /// Breaks are keyed under a working session. WSE_Id is the parent, as in
        /// GetWorkingSessions, and WSB_Id is the break.
        /// </summary>
        DataSet GetWorkingSessionBreaks(int OFF_Id, int WSE_Id, int WSB_Id);

        //// Will get a DataSet of WorkingSessions
        DataSet GetWorkingSessions(int OFF_Id, int WSE_Id);

        /// <summary>
        /// Returns invoice exports as ResultContainers for the IES_Ids given.
        /// </summary>
        List<ResultContainer> GetInvoiceExports(int OFF_Id, List<int> IES_Ids);

        /// <summary>
        /// Returns invoice attachment methods for the office, narrowed by IAM_Id.
        /// </summary>
        DataSet GetInvoiceAttachmentMethods(int OFF_Id, int IAM_Id);

        //// Will get a DataSet of ScheduleSettings for specfic
        DataSet GetScheduleSettings(int OFF_Id, int SHS_Id);

        //// Will get a DataSet of ScheduleColumnControls
        DataSet GetScheduleColumnControls(int OFF_Id, int SHC_Id);

        //// Will get a DataSet of ScheduleColumnControlSettings for specfic
        DataSet GetScheduleColumnControlSettings(int OFF_Id, int SHS_Id, int SHO_Id);

        //// Will get a DataSet of Zones for Address
        DataSet GetZonesForAddress(int OFF_Id, int COU_Id, string ZipCode, string City);

        //// Will get a DataSet of ServiceTimeServiceTypes
        DataSet GetServiceTimeServiceTypes(int OFF_Id, int PST_Id, int STP_Id);

        //// Will get a DataSet of InvoiceReminderTypes
        DataSet GetInvoiceReminderTypes(int OFF_Id, int IRT_Id);

        //// Will get a list of CustomerDeliveryOptions
        List<ResultContainer> GetCustomerDeliveryOptions(int OFF_Id, List<int> CUS_Ids, List<int> CDO_Ids);

        /// <summary>
        /// PCO_Ids are the parent price collections, the same ids as the child list of
        /// GetPriceCollections. PCM_Ids are the member calculations.
        /// </summary>
        DataSet GetPriceCollectionMemberCalculations(int OFF_Id, List<int> PCO_Ids, List<int> PCM_Ids);

        //// Will get a DataSet of DeliveryOptionPrices
        DataSet GetDeliveryOptionPrices(int OFF_Id, int DOP_Id);

        //// Will get a DataSet of PriceAddServicePrices
        DataSet GetPriceAddServicePrices(int OFF_Id, int PAP_Id);

        //// Will get a DataSet of PriceListServiceTypeProducts
        DataSet GetPriceListServiceTypeProducts(int OFF_Id, int PLP_Id);

        //// Will get a DataSet of PriceWeightDimensions
        DataSet GetPriceWeightDimensions(int OFF_Id, int PWD_Id);

        //// Will get a DataSet of PriceCalculationPossibilities
        DataSet GetPriceCalculationPossibilities(int OFF_Id, int PCP_Id);

        /// <summary>
        /// Returns chat groups for the office, narrowed by CHG_Id. The same CHG id is the parent
        /// list in GetChatGroupMembers.
        /// </summary>
        DataSet GetChatGroups(int OFF_Id, int CHG_Id);

        //// Will get a DataSet of ChatGroupMembers
        DataSet GetChatGroupMembers(int OFF_Id, List<int> CHG_Ids, List<int> CGM_Ids);

        //// Will get a DataSet of MobileDeviceTypes
        DataSet GetMobileDeviceTypes(int OFF_Id, int MOT_Id);

        //// Will get a DataSet of MobileDataSettings
        DataSet GetMobileDataSettings(int OFF_Id, int MSE_Id);

        //// Will get a DataSet of ResourceLoans
        DataSet GetResourceLoans(int OFF_Id, int RLO_Id);

        //// Will get a DataSet of InvoicePeriods
        DataSet GetInvoicePeriods(int OFF_Id, int INP_Id);

        //// Will get a list of SupplierBillPeriods
        List<ResultContainer> GetSupplierBillPeriods(int OFF_Id, List<int> SBP_Ids);

        //// Will get a DataSet of ExternalDataConverterFileTypes
        DataSet GetExternalDataConverterFileTypes(int OFF_Id, int ECF_Id);

        /// <summary>
        /// Returns damage event reasons for the office, narrowed by DER_Id.
        /// </summary>
        DataSet GetDamageEventReasons(int OFF_Id, int DER_Id);

        //// Will get a DataSet of SupplierBillSummaryExports for specfic
        DataSet GetSupplierBillSummaryExports(int OFF_Id, int SSU_Id);

        //// Will get a DataSet of AutoDispatchCostCalculationMethods
        //// ID to create spCacheChangeGetColumn indata type 'AutoDispatchCostCalculationMethods'
        DataSet GetAutoDispatchCostCalculationMethods(int OFF_Id, int ACM_Id);

        /// <summary>
        /// One of only two members without OFF_Id, so the result is not scoped to an office.
        /// GetOrderDesignShipmentProperties is the other.
        /// </summary>
        DataSet GetDispatchInputActions(int DIA_Id);

        /// <summary>
        /// Returns customers as ResultContainers for the CUS_Ids given. GetCompactCustomers takes
        /// the same ids.
        /// </summary>
        List<ResultContainer> GetCustomers(int OFF_Id, List<int> CUS_Ids);

        /// <summary>
        /// Customer child lookups like this one take CUS_Ids as the parent list and a second list
        /// for child rows.
        /// </summary>
        List<ResultContainer> GetCustomerOpeningHourss(int OFF_Id, List<int> CUS_Ids, List<int> COH_Ids);

        /// <summary>
        /// CUS_Ids is the parent list and CPA_Ids are the price list access rows.
        /// </summary>
        List<ResultContainer> GetCustomerPriceListAccess(int OFF_Id, List<int> CUS_Ids, List<int> CPA_Ids);

        /// <summary>
        /// CUS_Ids is the parent list and CPR_Ids are the projects.
        /// </summary>
        List<ResultContainer> GetCustomerProjects(int OFF_Id, List<int> CUS_Ids, List<int> CPR_Ids);

        /// <summary>
        /// CUS_Ids is the parent list and CRE_Ids are the references.
        /// </summary>
        List<ResultContainer> GetCustomerReferences(int OFF_Id, List<int> CUS_Ids, List<int> CRE_Ids);

        /// <summary>
        /// CUS_Ids is the parent list and CPN_Ids are the project numbers.
        /// </summary>
        List<ResultContainer> GetCustomerProjectNumbers(int OFF_Id, List<int> CUS_Ids, List<int> CPN_Ids);

        /// <summary>
        /// CUS_Ids is the parent list and NOP_Ids are the preferences. The same NOP ids are the
        /// parent list in GetNotificationPreferenceSelections.
        /// </summary>
        List<ResultContainer> GetNotificationPreferences(int OFF_Id, List<int> CUS_Ids, List<int> NOP_Ids);

        List<ResultContainer> GetObjectSchedules(int OFF_Id, List<int> OSC_Ids);

        /// <summary>
        /// OSC_Ids is the parent schedule list, the same ids as GetObjectSchedules, and OSB_Ids are
        /// the breaks.
        /// </summary>
        List<ResultContainer> GetObjectScheduleBreaks(int OFF_Id, List<int> OSC_Ids, List<int> OSB_Ids);

        /// <summary>
        /// ROU_Ids here are also the parent ids for GetRouteRouteGroups, GetRouteDeliveryOptions
        /// and the single-id route lookups.
        /// </summary>
        List<ResultContainer> GetRoutes(int OFF_Id, List<int> ROU_Ids);

        /// <summary>
        /// VHC_Ids here match the VHC_Id parent in GetVehicleDeliveryOptions and
        /// GetVehicleCapacities.
        /// </summary>
        List<ResultContainer> GetVehicles(int OFF_Id, List<int> VHC_Ids);

        /// <summary>
        /// EMP_Ids here are also the parent list in GetEmployeeProgressiveTaxes.
        /// </summary>
        List<ResultContainer> GetEmployees(int OFF_Id, List<int> EMP_Ids);

        /// <summary>
        /// SCO_Ids here match the SCO_Id parent in GetSubcontractorDeliveryOptions.
        /// </summary>
        List<ResultContainer> GetSubcontractors(int OFF_Id, List<int> SCO_Ids);

        /// <summary>
        /// HUB_Ids here match the HUB_Id parent in GetTerminalPrintingPlaces.
        /// </summary>
        List<ResultContainer> GetHubs(int OFF_Id, List<int> HUB_Ids);

        List<ResultContainer> GetContainers(int OFF_Id, List<int> CON_Ids);

        List<ResultContainer> GetInvoiceNumberOrders(int OFF_Id, List<int> INU_Ids);

        List<ResultContainer> GetInvoicingModes(int OFF_Id, List<int> IMO_Ids);

        List<ResultContainer> GetProofOfDeliveryTimeLimits(int OFF_Id, List<int> PTL_Ids);

        List<ResultContainer> GetMasterResourceTypes(int OFF_Id, List<int> MRT_Ids);

        List<ResultContainer> GetOCRNumberTypes(int OFF_Id, List<int> OCR_Ids);

        List<ResultContainer> GetAddressChainTimeSettings(int OFF_Id, List<int> ACT_Ids);

        List<ResultContainer> GetCommissionAccountingTypes(int OFF_Id, List<int> CAC_Ids);

        List<ResultContainer> GetActiveDevices(int OFF_Id, List<int> ACD_Ids);

        /// <summary>
        /// OSE_Ids here match the OSE_Id parent in GetOrderTabs, GetOrderTabRows and
        /// GetOrderTabItemSettings.
        /// </summary>
        List<ResultContainer> GetOrderSettings(int OFF_Id, List<int> OSE_Ids);

        /// <summary>
        /// FOR_Ids is the parent form list, the same ids as GetForms, and FOC_Ids are the controls.
        /// </summary>
        List<ResultContainer> GetFormControls(int OFF_Id, List<int> FOR_Ids, List<int> FOC_Ids);

        List<ResultContainer> GetOrderTabItems(int OFF_Id, List<int> ORT_Ids);

        /// <summary>
        /// POS_Ids here match the POS_Id used by GetPodColumnControlSettings.
        /// </summary>
        List<ResultContainer> GetPodSettings(int OFF_Id, List<int> POS_Ids);

        List<ResultContainer> GetBillAdditionImports(int OFF_Id, List<int> BAI_Ids);

        List<ResultContainer> GetBillAdditionImportFormats(int OFF_Id, List<int> BAF_Ids);

        List<ResultContainer> GetPodColumnControls(int OFF_Id, List<int> PDC_Ids);

        List<ResultContainer> GetReports(int OFF_Id, List<int> REP_Ids);

        List<ResultContainer> GetPriceItemSettings(int OFF_Id, List<int> PIS_Ids);

        List<ResultContainer> GetPriceItemColumnControls(int OFF_Id, List<int> PIC_Ids);

        /// <summary>
        /// PGS_Ids here are the parent list in GetPackageColumnControlSettings and
        /// GetPackageColumnControlsOld.
        /// </summary>
        List<ResultContainer> GetPackageSettings(int OFF_Id, List<int> PGS_Ids);

        /// <summary>
        /// DGS_Ids here match the DGS_Id used by GetDangerousGoodsColumnControlSettings.
        /// </summary>
        List<ResultContainer> GetDangerousGoodsSettings(int OFF_Id, List<int> DGS_Ids);

        List<ResultContainer> GetDangerousGoodsColumnControls(int OFF_Id, List<int> DCC_Ids);

        List<ResultContainer> GetRegions(int OFF_Id, List<int> REG_Ids);

        /// <summary>
        /// PST_Ids here are the parent for the PriceService and ServiceTime child lookups.
        /// </summary>
        List<ResultContainer> GetPriceServiceTypes(int OFF_Id, List<int> PST_Ids);

        /// <summary>
        /// Takes the same PST_Ids parameter name as GetPriceServiceTypes but is a separate member
        /// with its own result.
        /// </summary>
        List<ResultContainer> GetOrderServiceTypes(int OFF_Id, List<int> PST_Ids);

        /// <summary>
        /// USR_Ids here are the parent list in GetUserOfficeSettings.
        /// </summary>
        List<ResultContainer> GetApplicationUsers(int OFF_Id, List<int> USR_Ids);

        /// <summary>
        /// TRA_Ids here are the parent list in GetAutoTrailRules.
        /// </summary>
        List<ResultContainer> GetTrails(int OFF_Id, List<int> TRA_Ids);

        List<ResultContainer> GetPayers(int OFF_Id, List<int> PAY_Ids);

        List<ResultContainer> GetDeliveryOptions(int OFF_Id, List<int> DEO_Ids);

        /// <summary>
        /// QUS_Ids here match the QUS_Id parent in GetQuerySetQueries.
        /// </summary>
        List<ResultContainer> GetQuerySets(int OFF_Id, List<int> QUS_Ids);

        List<ResultContainer> GetQueries(int OFF_Id, List<int> QUE_Ids);

        List<ResultContainer> GetDamageReasons(int OFF_Id, List<int> DAR_Ids);

        List<ResultContainer> GetDamageTypeEvents(int OFF_Id, List<int> DTE_Ids);

        List<ResultContainer> GetDamageEvents(int OFF_Id, List<int> DAE_Ids);

        List<ResultContainer> GetDamageTypes(int OFF_Id, List<int> DAT_Ids);

        /// <summary>
        /// Returns holidays for the HOL_Ids given. The member name is used as it stands.
        /// </summary>
        List<ResultContainer> GetHolidaies(int OFF_Id, List<int> HOL_Ids);

        List<ResultContainer> GetGISProviders(int OFF_Id, List<int> GIP_Ids);

        List<ResultContainer> GetRouteGroups(int OFF_Id, List<int> ROG_Ids);

        List<ResultContainer> GetPriceVehicleTypes(int OFF_Id, List<int> PVT_Ids);

        /// <summary>
        /// COU_Ids here are also the parent list in GetRoadTollGroupings.
        /// </summary>
        List<ResultContainer> GetCountries(int OFF_Id, List<int> COU_Ids);

        List<ResultContainer> GetServiceLists(int OFF_Id, List<int> SEL_Ids);

        /// <summary>
        /// PLI_Ids here are the parent list in GetPriceCollectionCalculations and
        /// GetPriceListServiceTypes.
        /// </summary>
        List<ResultContainer> GetPriceLists(int OFF_Id, List<int> PLI_Ids);

        List<ResultContainer> GetProofOfDeliveryTypes(int OFF_Id, List<int> POT_Ids);

        /// <summary>
        /// PLI_Ids is the parent price list list and PCC_Ids are the calculations.
        /// </summary>
        List<ResultContainer> GetPriceCollectionCalculations(int OFF_Id, List<int> PLI_Ids, List<int> PCC_Ids);

        List<ResultContainer> GetCurrencies(int OFF_Id, List<int> CUR_Ids);

        /// <summary>
        /// PZC_Ids is the parent zone collection list, as in GetPriceZoneCollections, and PZO_Ids
        /// are the zones.
        /// </summary>
        List<ResultContainer> GetPriceZones(int OFF_Id, List<int> PZC_Ids, List<int> PZO_Ids);

        List<ResultContainer> GetDeliveryInvoiceStatuss(int OFF_Id, List<int> DIS_Ids);

        List<ResultContainer> GetDeliveryCreateTypes(int OFF_Id, List<int> DCT_Ids);

        List<ResultContainer> GetCapacityTypes(int OFF_Id, List<int> CAT_Ids);

        List<ResultContainer> GetLooseItemTypes(int OFF_Id, List<int> LIT_Ids);

        List<ResultContainer> GetBankAccounts(int OFF_Id, List<int> BAA_Ids);

        List<ResultContainer> GetTaxRates(int OFF_Id, List<int> TAX_Ids);

        List<ResultContainer> GetCorrectionCommentTypes(int OFF_Id, List<int> CCT_Ids);

        List<ResultContainer> GetProducts(int OFF_Id, List<int> PRO_Ids);

        /// <summary>
        /// GZC_Ids is the parent collection list, as in GetGeoZoneCollections, and GZO_Ids are the
        /// zones.
        /// </summary>
        List<ResultContainer> GetGeoZones(int OFF_Id, List<int> GZC_Ids, List<int> GZO_Ids);

        /// <summary>
        /// PLT_Ids is the parent list, matching the child list of GetPriceListServiceTypes, and
        /// PCO_Ids are the collections.
        /// </summary>
        List<ResultContainer> GetPriceCollections(int OFF_Id, List<int> PLT_Ids, List<int> PCO_Ids);

        List<ResultContainer> GetOrderCombinationTypes(int OFF_Id, List<int> OCT_Ids);

        /// <summary>
        /// GZO_Ids is the parent geo zone list and PZG_Ids are the links.
        /// </summary>
        List<ResultContainer> GetPriceZoneGeoZones(int OFF_Id, List<int> GZO_Ids, List<int> PZG_Ids);

        /// <summary>
        /// PLI_Ids is the parent price list list and PLT_Ids are the service types.
        /// </summary>
        List<ResultContainer> GetPriceListServiceTypes(int OFF_Id, List<int> PLI_Ids, List<int> PLT_Ids);

        List<ResultContainer> GetFileStorageFileTypes(int OFF_Id, List<int> FFT_Ids);

        List<ResultContainer> GetReportObjects(int OFF_Id, List<int> ROB_Ids);

        List<ResultContainer> GetDriverMessageStatuss(int OFF_Id, List<int> DMS_Ids);

        List<ResultContainer> GetPriceAddServiceTypes(int OFF_Id, List<int> PAT_Ids);

        List<ResultContainer> GetShipmentSyncStatuss(int OFF_Id, List<int> SSS_Ids);

        List<ResultContainer> GetShipmentTypes(int OFF_Id, List<int> STY_Ids);

        List<ResultContainer> GetStatuss(int OFF_Id, List<int> STS_Ids);

        List<ResultContainer> GetVehicleTypes(int OFF_Id, List<int> VHT_Ids);

        List<ResultContainer> GetZoneDirectionCodes(int OFF_Id, List<int> ZDC_Ids);

        List<ResultContainer> GetGeoZoneCollections(int OFF_Id, List<int> GZC_Ids);

        List<ResultContainer> GetPriceZoneCollections(int OFF_Id, List<int> PZC_Ids);

        List<ResultContainer> GetStateWindowSettingss(int OFF_Id, List<int> SWG_Ids);

        List<ResultContainer> GetStateWindowFilters(int OFF_Id, List<int> SFI_Ids);

        List<ResultContainer> GetStateWindowColumns(int OFF_Id, List<int> SWC_Ids);

        List<ResultContainer> GetAddressPositionAccuracies(int OFF_Id, List<int> APA_Ids);

        List<ResultContainer> GetDeliveryLifeCycles(int OFF_Id, List<int> DLC_Ids);

        /// <summary>
        /// DLC_Ids is the parent list, as in GetDeliveryLifeCycles, and DSI_Ids are the status
        /// informations.
        /// </summary>
        List<ResultContainer> GetDeliveryStatusInformations(int OFF_Id, List<int> DLC_Ids, List<int> DSI_Ids);

        List<ResultContainer> GetExternalDataTransfers(int OFF_Id, List<int> EDT_Ids);

        /// <summary>
        /// USR_Ids is the parent user list and UOS_Ids are the settings rows.
        /// </summary>
        List<ResultContainer> GetUserOfficeSettings(int OFF_Id, List<int> USR_Ids, List<int> UOS_Ids);

        List<ResultContainer> GetEconomicUnit1s(int OFF_Id, List<int> EU1_Ids);

        List<ResultContainer> GetEconomicUnit2s(int OFF_Id, List<int> EU2_Ids);

        List<ResultContainer> GetEconomicUnit3s(int OFF_Id, List<int> EU3_Ids);

        List<ResultContainer> GetEconomicUnit4s(int OFF_Id, List<int> EU4_Ids);

        List<ResultContainer> GetEconomicUnit5s(int OFF_Id, List<int> EU5_Ids);

        List<ResultContainer> GetForms(int OFF_Id, List<int> FOR_Ids);

        List<ResultContainer> GetBanks(int OFF_Id, List<int> BAN_Ids);

        List<ResultContainer> GetCustomerCategories(int OFF_Id, List<int> CUC_Ids);

        List<ResultContainer> GetInterCompanyCodes(int OFF_Id, List<int> ICC_Ids);

        List<ResultContainer> GetMessageGroups(int OFF_Id, List<int> MEG_Ids);

        List<ResultContainer> GetCustomerCostPools(int OFF_Id, List<int> CCP_Ids);

        List<ResultContainer> GetCustomerStatisticalGroups(int OFF_Id, List<int> CSG_Ids);

        List<ResultContainer> GetWeightCalculations(int OFF_Id, List<int> WCA_Ids);

        List<ResultContainer> GetServiceTimeGroups(int OFF_Id, List<int> STG_Ids);

        List<ResultContainer> GetPackageIdCalculations(int OFF_Id, List<int> PCA_Ids);

        List<ResultContainer> GetPackageIdExtensions(int OFF_Id, List<int> PIE_Ids);

        List<ResultContainer> GetFuelExtraGroups(int OFF_Id, List<int> FEG_Ids);

        List<ResultContainer> GetCurrencyExtraGroups(int OFF_Id, List<int> CEG_Ids);

        List<ResultContainer> GetRouteTypes(int OFF_Id, List<int> ROT_Ids);

        List<ResultContainer> GetInvoiceAdminFeeGroups(int OFF_Id, List<int> IAG_Ids);

        List<ResultContainer> GetInvoicePaymentConditions(int OFF_Id, List<int> IPC_Ids);

        List<ResultContainer> GetInvoiceInterestRates(int OFF_Id, List<int> IIR_Ids);

        List<ResultContainer> GetCustomerInvoiceIntervals(int OFF_Id, List<int> CII_Ids);

        List<ResultContainer> GetInvoiceTemplateSchemes(int OFF_Id, List<int> ITS_Ids);

        List<ResultContainer> GetInvoiceTypes(int OFF_Id, List<int> INT_Ids);

        List<ResultContainer> GetInvoiceExportCollectionSettings(int OFF_Id, List<int> ICS_Ids);

        List<ResultContainer> GetSuppliers(int OFF_Id, List<int> SUP_Ids);

        List<ResultContainer> GetCompactCustomers(int OFF_Id, List<int> CUS_Ids);

        List<ResultContainer> GetAccountsReceivableGroups(int OFF_Id, List<int> ARG_Ids);

        List<ResultContainer> GetInternetOrderSettings(int OFF_Id, List<int> IOS_Ids);

        List<ResultContainer> GetWebStyleSheets(int OFF_Id, List<int> WSS_Ids);

        List<ResultContainer> GetImages(int OFF_Id, List<int> IMG_Ids);

        List<ResultContainer> GetPriceRoundingTypes(int OFF_Id, List<int> PRR_Ids);

        List<ResultContainer> GetAddressSettings(int OFF_Id, List<int> ADS_Ids);

        List<ResultContainer> GetResourcePriceAccesses(int OFF_Id, List<int> RPA_Ids);

        List<ResultContainer> GetSupplierBillExportCollectionSettings(int OFF_Id, List<int> SCS_Ids);

        List<ResultContainer> GetSupplierBillIntervals(int OFF_Id, List<int> SII_Ids);

        List<ResultContainer> GetSupplierBillPeriodTypes(int OFF_Id, List<int> SPT_Ids);

        List<ResultContainer> GetSupplierBillExports(int OFF_Id, List<int> SES_Ids);

        /// <summary>
        /// EMP_Ids is the parent employee list and EPT_Ids are the tax rows.
        /// </summary>
        List<ResultContainer> GetEmployeeProgressiveTaxes(int OFF_Id, List<int> EMP_Ids, List<int> EPT_Ids);

        List<ResultContainer> GetBillAdditionTypes(int OFF_Id, List<int> BAT_Ids);

        List<ResultContainer> GetConsignmentCostSplits(int OFF_Id, List<int> CCS_Ids);

        List<ResultContainer> GetPaymentImporters(int OFF_Id, List<int> PIM_Ids);

        List<ResultContainer> GetInvoiceNumberSeriess(int OFF_Id, List<int> INS_Ids);

        List<ResultContainer> GetMaterialSitePriceCollectionCalculations(int OFF_Id, List<int> MAP_Ids);

        List<ResultContainer> GetSalesLedgerExportTransforms(int OFF_Id, List<int> STR_Ids);

        List<ResultContainer> GetOrderReceptionRules(int OFF_Id, List<int> ORU_Ids);

        List<ResultContainer> GetPackageColumnControls(int OFF_Id, List<int> PGC_Ids);

        /// <summary>
        /// PGS_Ids is the parent package setting list and PGO_Ids are the column control settings.
        /// </summary>
        List<ResultContainer> GetPackageColumnControlSettings(int OFF_Id, List<int> PGS_Ids, List<int> PGO_Ids);

        List<ResultContainer> GetInvoiceExportMethods(int OFF_Id, List<int> IEM_Ids);

        List<ResultContainer> GetSupplierBillExportTypes(int OFF_Id, List<int> SET_Ids);

        List<ResultContainer> GetInvoiceItems(int OFF_Id, List<int> INI_Ids);

        List<ResultContainer> GetPaymentOccasions(int OFF_Id, List<int> POC_Ids);

        List<ResultContainer> GetNotificationStatuss(int OFF_Id, List<int> NOS_Ids);

        List<ResultContainer> GetTerminologies(int OFF_Id, List<int> DTT_Ids);

        List<ResultContainer> GetBinaryDataPrograms(int OFF_Id, List<int> BDP_Ids);

        List<ResultContainer> GetPodTypeSpawns(int OFF_Id, List<int> POP_Ids);

        List<ResultContainer> GetPodTypeSpawnPackageCopyModes(int OFF_Id, List<int> PSX_Ids);

        /// <summary>
        /// POT_Ids is the parent list and POX_Ids are the spawn types.
        /// </summary>
        List<ResultContainer> GetPodTypeSpawnTypes(int OFF_Id, List<int> POT_Ids, List<int> POX_Ids);

        /// <summary>
        /// Takes SWU_Ids. The parameter prefix is used as it stands.
        /// </summary>
        List<ResultContainer> GetColorTypes(int OFF_Id, List<int> SWU_Ids);

        List<ResultContainer> GetStateWindowWindows(int OFF_Id, List<int> SWW_Ids);

        List<ResultContainer> GetStateWindowPanes(int OFF_Id, List<int> SWP_Ids);

        List<ResultContainer> GetRoutingAttributes(int OFF_Id, List<int> RAT_Ids);

        List<ResultContainer> GetRouteOptimizerColumnControls(int OFF_Id, List<int> ROC_Ids);

        /// <summary>
        /// ROS_Ids is the parent list, the same ids as GetRouteOptimizerSettings, and ROO_Ids are
        /// the settings rows.
        /// </summary>
        List<ResultContainer> GetRouteOptimizerColumnControlSettings(int OFF_Id, List<int> ROS_Ids, List<int> ROO_Ids);

        List<ResultContainer> GetRouteOptimizerSettings(int OFF_Id, List<int> ROS_Ids);

        List<ResultContainer> GetCustomerImportSettings(int OFF_Id, List<int> CIS_Ids);

        List<ResultContainer> GetPriceDiscounts(int OFF_Id, List<int> PDI_Ids);

        List<ResultContainer> GetHomeDeliverySettings(int OFF_Id, List<int> HSE_Ids);

        List<ResultContainer> GetFerryBookings(int OFF_Id, List<int> FBO_Ids);

        List<ResultContainer> GetFerryDepartures(int OFF_Id, List<int> FDE_Ids);

        /// <summary>
        /// FBO_Ids is the parent booking list, the same ids as GetFerryBookings, and FBR_Ids are
        /// the resources.
        /// </summary>
        List<ResultContainer> GetFerryBookingResources(int OFF_Id, List<int> FBO_Ids, List<int> FBR_Ids);

        List<ResultContainer> GetFerryBookingStatuses(int OFF_Id, List<int> FBT_Ids);

        List<ResultContainer> GetOrderCheckSettingSearches(int OFF_Id, List<int> OSS_Ids);

        List<ResultContainer> GetHomeDeliveryStatuss(int OFF_Id, List<int> HDS_Ids);

        /// <summary>
        /// NOP_Ids is the parent preference list and NPS_Ids are the selections.
        /// </summary>
        List<ResultContainer> GetNotificationPreferenceSelections(int OFF_Id, List<int> NOP_Ids, List<int> NPS_Ids);

        List<ResultContainer> GetMaterialSites(int OFF_Id, List<int> MAS_Ids);

        List<ResultContainer> GetFileStorageTypes(int OFF_Id, List<int> FTT_Ids);

        List<ResultContainer> GetFileStorages(int OFF_Id, List<int> FST_Ids);

        List<ResultContainer> GetSystems(int OFF_Id, List<int> SYS_Ids);

        List<ResultContainer> GetNotificationReceivers(int OFF_Id, List<int> NOE_Ids);

        List<ResultContainer> GetNotificationTriggers(int OFF_Id, List<int> NOG_Ids);

        List<ResultContainer> GetApiObjects(int OFF_Id, List<int> AAO_Ids);

        List<ResultContainer> GetFuels(int OFF_Id, List<int> FUE_Ids);

        /// <summary>
        /// ROU_Ids is the parent route list and RDO_Ids are the delivery options.
        /// </summary>
        List<ResultContainer> GetRouteDeliveryOptions(int OFF_Id, List<int> ROU_Ids, List<int> RDO_Ids);

        List<ResultContainer> GetPriceServiceTypeDeliveryOptions(int OFF_Id, List<int> PSD_Ids);

        List<ResultContainer> GetExternalDataApiQueryTypes(int OFF_Id, List<int> EDA_Ids);

        /// <summary>
        /// Single-id lookup that returns a DataSet, although the members around it return
        /// ResultContainers.
        /// </summary>
        DataSet GetDesignShipmentSettings(int OFF_Id, int DSS_Id);

        /// <summary>
        /// Has no OFF_Id, so the result is not scoped to an office.
        /// </summary>
        DataSet GetOrderDesignShipmentProperties(int DSP_Id);

        List<ResultContainer> GetPriceDimensions(int OFF_Id, List<int> PRD_Ids);

        /// <summary>
        /// The parent list is named parentIds rather than a prefixed id, so the parent type is not
        /// fixed by this signature.
        /// </summary>
        List<ResultContainer> GetEmissionFactors(int OFF_Id, List<int> parentIds, List<int> EMF_Ids);

        /// <summary>
        /// Takes CacheVerificationData items instead of id lists. It is the only member here whose
        /// input is not plain ints.
        /// </summary>
        List<ResultContainer> GetCaches(int OFF_Id, List<CacheVerificationData> items);

        List<ResultContainer> GetTimeTypes(int OFF_Id, List<int> TTY_Ids);

        List<ResultContainer> GetCustomerExportSettings(int OFF_Id, List<int> CES_Ids);

        /// <summary>
        /// COU_Ids is the parent country list and RTG_Ids are the groupings.
        /// </summary>
        List<ResultContainer> GetRoadTollGroupings(int OFF_Id, List<int> COU_Ids, List<int> RTG_Ids);
    }
}
