/*
 * Declares the contract for an office-scoped cache of reference and settings data, along with a
 * begin, commit and rollback trio for grouping work. Every lookup takes the office id OFF_Id
 * first. It then narrows the result with filters of a few fixed shapes: a single nullable id, a
 * required id, one list of ids, or a parent list followed by a child list. Each method returns
 * either an ADO.NET DataSet or a List of ResultContainer, and the form is fixed per method. The
 * interface names no call order and declares no state; both are left to the implementing class.
 */
namespace Cyritia.Main.ServerProxy.Interfaces
{
    using System.Collections.Generic;
    using System.Data;
    using Cyritia.Main.Model.Cache;
    using Cyritia.Main.Model.Tables;

    /// <summary>
    /// Every member is declared without a body, so a class implementing ICache must supply all of
    /// them, and adding a member forces each implementer to change. The return form decides how
    /// callers read the data. A DataSet exposes tables and rows reached by table and column.
    /// List&lt;ResultContainer&gt; hands back objects from Cyritia.Main.Model.Cache. Switching a
    /// method from one form to the other breaks every caller of that method.
    /// </summary>
    public interface ICache
    {
        /// <summary>
        /// The bool result lets a caller see whether a transaction was opened before starting work
        /// meant to be kept or dropped as a unit. What a false value means for later calls is not
        /// set by this signature.
        /// </summary>
        bool BeginTransaction();

        /// <summary>
        /// Returns bool so a caller can detect a commit that did not go through and react, for
        /// example by calling RollbackTransaction. The signature alone does not say what state the
        /// cache holds after a false result.
        /// </summary>
        bool CommitTransaction();

        /// <summary>
        /// Declared void, so a caller gets no success flag back. A failed rollback can reach the
        /// caller only as an exception, if the implementation raises one.
        /// </summary>
        void RollbackTransaction();

        /// <summary>
        /// Takes the ids as a List&lt;int&gt; so several rounding rule sets can be asked for in one
        /// call. For RRS_Ids holding 3 and 7, one call names both sets instead of two separate
        /// calls. The type allows a null or empty list, and what either yields is decided by the
        /// implementation.
        /// </summary>
        List<ResultContainer> GetRoundingRuleSets(int OFF_Id, List<int> RRS_Ids);

        /// <summary>
        /// Filters by two lists at once, RRS_Ids and WRR_Ids, and returns a DataSet rather than the
        /// ResultContainer list that GetRoundingRuleSets gives. Code that reads both the sets and
        /// their rules therefore handles two result shapes.
        /// </summary>
        DataSet GetRoundingRuleSetsRules(int OFF_Id, List<int> RRS_Ids, List<int> WRR_Ids);
        List<ResultContainer> GetLengthRuleSets(int OFF_Id, List<int> LRS_Ids);

        /// <summary>
        /// GetLengthRuleSetRules narrows the result to one id through the required LRS_Id.
        /// GetLengthRuleSetsRules on the next line takes only OFF_Id and has no filter beyond the
        /// office.
        /// </summary>
        DataSet GetLengthRuleSetRules(int OFF_Id, int LRS_Id);
        DataSet GetLengthRuleSetsRules(int OFF_Id);
        /// <summary>
        /// Takes PLI_Ids and PLS_Ids as two separate lists in that order. Because both are
        /// List&lt;int&gt;, swapping the arguments still compiles but asks for different ids.
        /// </summary>
        List<ResultContainer> GetPriceListServiceLists(int OFF_Id, List<int> PLI_Ids, List<int> PLS_Ids);

        /// <summary>
        /// First of the many DataSet lookups with nullable ids. QUS_Id and QUE_Id are int?, so a
        /// caller may pass null for either. The signature does not say whether null widens the
        /// query or how the two filters combine.
        /// </summary>
        DataSet GetQueries(int OFF_Id, int? QUS_Id, int? QUE_Id);
        DataSet GetPodEditorSettings(int OFF_Id, int? PSE_Id);
        DataSet GetPodEditorColumnControls(int OFF_Id, int? PCT_Id);
        DataSet GetPodEditorColumnControlSettings(int OFF_Id, int? PSE_Id, int? PCL_Id);
        DataSet GetTollAndEmissionVehicleTypes(int OFF_Id, int? TEV_Id);
        DataSet GetEmissionClasses(int OFF_Id, int? EMC_Id);
        DataSet GetFuelExtraRates(int OFF_Id, int? FEG_Id, int? FER_Id);
        DataSet GetFuelExtraRateRules(int OFF_Id, int? FER_Id, int? FRR_Id);
        /// <summary>
        /// The currency filter here is CUR_Id_From alone. There is no matching parameter for the
        /// other currency, so narrowing by it is not possible through this call.
        /// </summary>
        DataSet GetCurrencyRates(int OFF_Id, int? CUR_Id_From, int? CRA_Id);
        DataSet GetHubOpeningHours(int OFF_Id, List<int> HOH_Ids);
        DataSet GetPriceModes(int OFF_Id, List<int> PMO_Ids);
        DataSet GetResourceCreditingUnitTypes(int OFF_Id, List<int> RCT_Ids);
        DataSet GetResourceCreditingStatuses(int OFF_Id, List<int> RCS_Ids);
        DataSet GetPriceTypes(int OFF_Id, List<int> PTY_Ids);
        DataSet GetPriceExpenseTypes(int OFF_Id, List<int> PET_Ids);
        /// <summary>
        /// The second parameter is named id rather than following the prefixed pattern of its
        /// neighbours. Since both parameters are integers, a call that swaps two int values still
        /// compiles, so OFF_Id must come first.
        /// </summary>
        DataSet GetOffices(int OFF_Id, int? id);
        List<ResultContainer> GetPaymentImports(int OFF_Id, List<int> PAI_Ids);
        DataSet GetPaymentImportFormats(int OFF_Id, int? PAF_Id);
        DataSet GetPriceCountableUnits(int OFF_Id, List<int> PCU_Ids);
        DataSet GetPriceCollectionMembers(int OFF_Id, int? PCO_Id);
        /// <summary>
        /// This method and GetPriceCollectionCalculationSubItems on the next line both require a
        /// plain int PCC_Id. Neither can be called without naming one such id.
        /// </summary>
        DataSet GetPriceConditions(int OFF_Id, int PCC_Id);
        DataSet GetPriceCollectionCalculationSubItems(int OFF_Id, int PCC_Id);
        DataSet GetDeliveryValidNexts(int OFF_Id, int? DSI_Id, int? DVN_Id);
        /// <summary>
        /// USR_Id is a required int, so this lookup always targets one user id. There is no null
        /// form for reading across users.
        /// </summary>
        DataSet GetUserAccessObjectsForParent(int OFF_Id, int USR_Id);
        /// <summary>
        /// GetReportObjectsReport takes only OFF_Id. The near-identical GetReportObjectReport below
        /// also requires ORE_Id, so the argument count keeps the two apart at compile time.
        /// </summary>
        DataSet GetReportObjectsReport(int OFF_Id);
        DataSet GetReportObjectReport(int OFF_Id, int ORE_Id);
        /// <summary>
        /// The format is passed as an ADF_AddressFormat value rather than an int, so callers hand
        /// over that model type. ADS_Id is a required int here, unlike the list of ADS_Ids that
        /// GetAddressSettings takes.
        /// </summary>
        DataSet GetAddressFormatElements(int OFF_Id, ADF_AddressFormat ADF_Id, int ADS_Id);
        DataSet GetAddressFormats(int OFF_Id, int? ADF_Id);
        DataSet GetAddressCountries(int OFF_Id, List<int> ACO_Ids);
        DataSet GetRouteRouteGroups(int OFF_Id, List<int> ROU_Ids, List<int> RRG_Ids);
        DataSet GetRouteStatusRules(int OFF_Id, int? ROU_Id, int? RSR_Id);
        DataSet GetRouteServiceTypes(int OFF_Id, int? ROU_Id, int? RST_Id);
        DataSet GetAutoDispatchRules(int OFF_Id, List<int> ROU_Ids, List<int> AUD_Ids);
        DataSet GetAutoTrailRules(int OFF_Id, List<int> TRA_Ids, List<int> ATR_Ids);
        /// <summary>
        /// Same split as the report objects above: GetPricePriceTypes is office-wide, while
        /// GetPricePriceType needs one PPT_Id.
        /// </summary>
        DataSet GetPricePriceTypes(int OFF_Id);
        DataSet GetPricePriceType(int OFF_Id, int PPT_Id);
        DataSet GetOrderTabs(int OFF_Id, int? OSE_Id, int? OTA_Id);
        DataSet GetOrderTabRows(int OFF_Id, int? OSE_Id, int? OTR_Id);
        DataSet GetOrderTabItemSettings(int OFF_Id, int? OSE_Id, int? ORS_Id);
        DataSet GetFormUserControls(int OFF_Id, int? FOS_Id);
        /// <summary>
        /// Returns a DataSet filtered by one nullable PGS_Id. GetPackageColumnControls near the end
        /// instead takes a list of PGC_Ids and returns ResultContainer objects, so the two are not
        /// interchangeable at call sites.
        /// </summary>
        DataSet GetPackageColumnControlsOld(int OFF_Id, int? PGS_Id);
        DataSet GetOrderAgreements(int OFF_Id, int? OAG_Id);
        DataSet GetContainerTypes(int OFF_Id, int? COT_Id);
        DataSet GetConsignmentGroups(int OFF_Id, int? CGR_Id);
        DataSet GetConsignmentGroupServiceTypes(int OFF_Id, int? CGR_Id, int? CGS_Id);
        DataSet GetPodColumnControlSettings(int OFF_Id, int? POS_Id);
        DataSet GetDangerousGoodsColumnControlSettings(int OFF_Id, int? DGS_Id);
        DataSet GetNotificationTypes(int OFF_Id, int? NOT_Id);
        /// <summary>
        /// Takes three independent nullable filters: PST_Id, STG_Id and PSM_Id. The compiler
        /// accepts any mix of null and set values, for instance (office, 5, null, null) or (office,
        /// null, 2, 9).
        /// </summary>
        DataSet GetPriceServiceTimes(int OFF_Id, int? PST_Id, int? STG_Id, int? PSM_Id);
        DataSet GetPriceCollectionServiceTypes(int OFF_Id, int? PLI_Id, int? PCS_Id);
        DataSet GetPriceCollectionProducts(int OFF_Id, int? PLI_Id, int? PCR_Id);
        DataSet GetPriceServiceVehicleTypes(int OFF_Id, int? PST_Id, int? PSV_Id);
        DataSet GetResourcePricingSettings(int OFF_Id, int? RPS_Id);
        DataSet GetOfficeResourcePricings(int OFF_Id, int? RPS_Id, int? ORP_Id);
        DataSet GetResourcePriceServiceTypeFactors(int OFF_Id, int? RPS_Id, int? RPF_Id);
        DataSet GetSubcontractorDeliveryOptions(int OFF_Id, int? SCO_Id, int? SDO_Id);
        DataSet GetShipmentChangeElements(int OFF_Id, int? SCE_Id);
        DataSet GetConsignmentTypes(int OFF_Id, int? CNT_Id);
        DataSet GetCorrectionTypes(int OFF_Id, int? CTY_Id);
        DataSet GetPackageScanTypes(int OFF_Id, int? PSY_Id);
        DataSet GetAddressTypes(int OFF_Id, int? ADT_Id);
        DataSet GetPriceItemTypes(int OFF_Id, int? PIY_Id);
        DataSet GetResourcePriceCopyModes(int OFF_Id, int? RPC_Id);
        DataSet GetPriceAccountingGroups(int OFF_Id, int? PAG_Id);
        DataSet GetPriceAccountingAccounts(int OFF_Id, int? PAG_Id, int? PAA_Id);
        DataSet GetProductGroups(int OFF_Id, int? PRG_Id);
        DataSet GetMessageTypes(int OFF_Id, int? MET_Id);
        /// <summary>
        /// GetAccounts sits among DataSet lookups but returns ResultContainer objects. The return
        /// form cannot be inferred from a method's position in the interface, so check each
        /// declaration.
        /// </summary>
        List<ResultContainer> GetAccounts(int OFF_Id, List<int> ACC_Ids);
        DataSet GetWorkTypes(int OFF_Id, int? WOT_Id);
        DataSet GetExternalDataMessageTypes(int OFF_Id, int? EMT_Id);
        DataSet GetExternalDataResponseTypes(int OFF_Id, int? ERT_Id);
        DataSet GetInvoicePeriodTypes(int OFF_Id, int? IPT_Id);
        DataSet GetPriceAccountingTypes(int OFF_Id, int? PAE_Id);
        List<ResultContainer> GetAccountingProjects(int OFF_Id, List<int> APR_Ids);
        DataSet GetAccountingSchemes(int OFF_Id, List<int> ASC_Ids);
        DataSet GetMobileDataSettingKeys(int OFF_Id, int? MSK_Id);
        DataSet GetVehicleTypeCapacities(int OFF_Id, int? VHT_Id, int? VTC_Id);
        DataSet GetVehicleTypeDeliveryOptions(int OFF_Id, int? VHT_Id, int? VTD_Id);
        DataSet GetVehicleDeliveryOptions(int OFF_Id, int? VHC_Id, int? VDO_Id);
        DataSet GetVehicleCapacities(int OFF_Id, int? VHC_Id, int? VCA_Id);
        DataSet GetExternalDataFormats(int OFF_Id, int? EDF_Id);
        DataSet GetExternalDataFixedFormats(int OFF_Id, int? EFI_Id);
        DataSet GetExternalDataFixedFormatTypes(int OFF_Id, int? EIT_Id);
        DataSet GetExternalDataServicePoint(int OFF_Id, int? EDS_Id);
        DataSet GetExternalFileExtensionTypes(int OFF_Id, int? EFT_Id);
        DataSet GetExternalDataTransports(int OFF_Id, int? ETP_Id);
        DataSet GetVehicleInsulations(int OFF_Id, int? VIN_Id);
        DataSet GetVehicleTempMonitorings(int OFF_Id, int? VTM_Id);
        DataSet GetCostTypes(int OFF_Id, int? COT_Id);
        DataSet GetExternalDataTextFields(int OFF_Id, int? ETF_Id);
        DataSet GetInternetOrderElementActives(int OFF_Id, int? IOA_Id);
        DataSet GetInternetOrderSearchColumnControlSettings(int OFF_Id, int? ISS_Id);
        DataSet GetInternetOrderElements(int OFF_Id, int? IOE_Id);
        DataSet GetInternetOrderSearchColumnControls(int OFF_Id, int? ISC_Id);
        DataSet GetReportTypes(int OFF_Id, int? RET_Id);
        DataSet GetReportVersions(int OFF_Id, int? REV_Id);
        /// <summary>
        /// Takes ARG_Ids and ARE_Ids as lists yet returns a DataSet. A list filter does not by
        /// itself mean a ResultContainer result.
        /// </summary>
        DataSet GetAccountsReceivables(int OFF_Id, List<int> ARG_Ids, List<int> ARE_Ids);
        DataSet GetCheckDigitCalculations(int OFF_Id, int? CDC_Id);
        DataSet GetSalaryAgreements(int OFF_Id, int? SAA_Id);
        DataSet GetAccountingRules(int OFF_Id, List<int> ACR_Ids);
        DataSet GetAccountingRuleTargets(int OFF_Id, List<int> ART_Ids);
        DataSet GetFreeTextMessageGroups(int OFF_Id, int? FMG_Id);
        DataSet GetFreeTextMessageGroupResources(int OFF_Id, int? FMR_Id);
        DataSet GetPriceItemColumnControlSettings(int OFF_Id, int? PIS_Id, int? PIO_Id);
        /// <summary>
        /// OCY_Id is required and OCC_Id optional. A call must name one OCY_Id and may narrow
        /// further by OCC_Id; passing null for the first is a compile error.
        /// </summary>
        DataSet GetOrderCheckColumnControls(int OFF_Id, int OCY_Id, int? OCC_Id);
        DataSet GetCurrencyExtraRates(int OFF_Id, int? CEG_Id, int? CER_Id);
        DataSet GetCurrencyExtraRateRules(int OFF_Id, int? CER_Id, int? CRR_Id);
        DataSet GetTripCostGroups(int OFF_Id, int? TCG_Id);
        DataSet GetTripStatuses(int OFF_Id, int? TST_Id);
        DataSet GetTimeFailureReasons(int OFF_Id, int? TFR_Id);
        DataSet GetTariffCollections(int OFF_Id, int? TCO_Id);
        DataSet GetTerminalPrintingPlaces(int OFF_Id, int? HUB_Id, int? TPP_Id);
        DataSet GetRuralDistricts(int OFF_Id, int? RDI_Id);
        DataSet GetRuralDistrictZipCodes(int OFF_Id, int? RDZ_Id);
        DataSet GetPriceZoneZipCodes(int OFF_Id, int? PZZ_Id);
        DataSet GetGeoZoneZipCodes(int OFF_Id, int? GZZ_Id);
        DataSet GetTariffs(int OFF_Id, int? TAR_Id);
        DataSet GetTariffZoneCombinations(int OFF_Id, int? TZC_Id);
        DataSet GetPositionLogs(int OFF_Id, int? POL_Id);
        DataSet GetOrderCheckSettings(int OFF_Id, int? OCS_Id);
        DataSet GetOrderCheckColumnControlSettings(int OFF_Id, int? OCS_Id, int? OCO_Id);
        DataSet GetPriceDistanceSummarisings(int OFF_Id, int? PDS_Id);
        DataSet GetPriceTimeSummarisings(int OFF_Id, int? PTS_Id);
        DataSet GetOrderCheckAutoConsolidationColumnControlSettings(int OFF_Id, int? OCT_Id, int? OCA_Id);
        DataSet GetWorkingSessionBreaks(int OFF_Id, int? WSE_Id, int? WSB_Id);
        DataSet GetWorkingSessions(int OFF_Id, int? WSE_Id);
        List<ResultContainer> GetInvoiceExports(int OFF_Id, List<int> IES_Ids);
        DataSet GetInvoiceAttachmentMethods(int OFF_Id, int? IAM_Id);
        DataSet GetWebLogonTimeGroups(int OFF_Id, int? WLG_Id);
        DataSet GetScheduleSettings(int OFF_Id, int? SHS_Id);
        DataSet GetScheduleColumnControls(int OFF_Id, int? SHC_Id);
        DataSet GetScheduleColumnControlSettings(int OFF_Id, int? SHS_Id, int? SHO_Id);
        /// <summary>
        /// Looks up zones from address parts rather than ids: a required COU_Id plus ZipCode and
        /// City strings. The signature does not fix how the strings are matched (case, surrounding
        /// spaces or null), so callers should not assume any normalisation.
        /// </summary>
        DataSet GetZonesForAddress(int OFF_Id, int COU_Id, string ZipCode, string City);
        DataSet GetServiceTimeServiceTypes(int OFF_Id, int? PST_Id, int? STP_Id);
        DataSet GetInvoiceReminderTypes(int OFF_Id, int? IRT_Id);
        /// <summary>
        /// Starts a run of customer-scoped lookups that take CUS_Ids as the first list and the
        /// record's own ids as the second. The same shape repeats in the methods from
        /// GetCustomerOpeningHourss to GetNotificationPreferences below.
        /// </summary>
        List<ResultContainer> GetCustomerDeliveryOptions(int OFF_Id, List<int> CUS_Ids, List<int> CDO_Ids);
        DataSet GetPriceCollectionMemberCalculations(int OFF_Id, int? PCM_Id);
        DataSet GetDeliveryOptionPrices(int OFF_Id, int? DOP_Id);
        DataSet GetPriceAddServicePrices(int OFF_Id, int? PAP_Id);
        DataSet GetPriceListServiceTypeProducts(int OFF_Id, int? PLP_Id);
        DataSet GetPriceWeightDimensions(int OFF_Id, int? PWD_Id);
        DataSet GetPriceCalculationPossibilities(int OFF_Id, int? PCP_Id);
        DataSet GetChatGroups(int OFF_Id, int? CHG_Id);
        DataSet GetChatGroupMembers(int OFF_Id, List<int> CHG_Ids, List<int> CGM_Ids);
        DataSet GetMobileDeviceTypes(int OFF_Id, int? MOT_Id);
        DataSet GetMobileDataSettings(int OFF_Id, int? MSE_Id);
        DataSet GetResourceLoans(int OFF_Id, int? RLO_Id);
        DataSet GetInvoicePeriods(int OFF_Id, int? INP_Id);
        List<ResultContainer> GetSupplierBillPeriods(int OFF_Id, List<int> SBP_Ids);
        DataSet GetExternalDataConverterFileTypes(int OFF_Id, int? ECF_Id);
        DataSet GetDamageEventReasons(int OFF_Id, int? DER_Id);
        DataSet GetSupplierBillSummaryExports(int OFF_Id, int? SSU_Id);
        DataSet GetAutoDispatchCostCalculationMethods(int OFF_Id, int? ACM_Id);
        /// <summary>
        /// Takes only customer ids. GetCompactCustomers further down has the same parameter list,
        /// so the method name alone decides which result a caller receives.
        /// </summary>
        List<ResultContainer> GetCustomers(int OFF_Id, List<int> CUS_Ids);
        List<ResultContainer> GetCustomerOpeningHourss(int OFF_Id, List<int> CUS_Ids, List<int> COH_Ids);
        List<ResultContainer> GetCustomerPriceListAccess(int OFF_Id, List<int> CUS_Ids, List<int> CPA_Ids);
        List<ResultContainer> GetCustomerProjects(int OFF_Id, List<int> CUS_Ids, List<int> CPR_Ids);
        List<ResultContainer> GetCustomerReferences(int OFF_Id, List<int> CUS_Ids, List<int> CRE_Ids);
        List<ResultContainer> GetCustomerProjectNumbers(int OFF_Id, List<int> CUS_Ids, List<int> CPN_Ids);
        List<ResultContainer> GetNotificationPreferences(int OFF_Id, List<int> CUS_Ids, List<int> NOP_Ids);
        /// <summary>
        /// GetObjectSchedules takes schedule ids, and GetObjectScheduleBreaks on the next line
        /// pairs those same OSC_Ids with break ids, following the parent-then-child list pattern.
        /// </summary>
        List<ResultContainer> GetObjectSchedules(int OFF_Id, List<int> OSC_Ids);
        List<ResultContainer> GetObjectScheduleBreaks(int OFF_Id, List<int> OSC_Ids, List<int> OSB_Ids);
        List<ResultContainer> GetRoutes(int OFF_Id, List<int> ROU_Ids);
        List<ResultContainer> GetVehicles(int OFF_Id, List<int> VHC_Ids);
        List<ResultContainer> GetEmployees(int OFF_Id, List<int> EMP_Ids);
        List<ResultContainer> GetSubcontractors(int OFF_Id, List<int> SCO_Ids);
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
        List<ResultContainer> GetOrderSettings(int OFF_Id, List<int> OSE_Ids);
        List<ResultContainer> GetFormControls(int OFF_Id, List<int> FOR_Ids, List<int> FOC_Ids);
        List<ResultContainer> GetOrderTabItems(int OFF_Id, List<int> ORT_Ids);
        List<ResultContainer> GetPodSettings(int OFF_Id, List<int> POS_Ids);
        List<ResultContainer> GetBillAdditionImports(int OFF_Id, List<int> BAI_Ids);
        List<ResultContainer> GetBillAdditionImportFormats(int OFF_Id, List<int> BAF_Ids);
        List<ResultContainer> GetPodColumnControls(int OFF_Id, List<int> PDC_Ids);
        List<ResultContainer> GetReports(int OFF_Id, List<int> REP_Ids);
        List<ResultContainer> GetPriceItemSettings(int OFF_Id, List<int> PIS_Ids);
        List<ResultContainer> GetPriceItemColumnControls(int OFF_Id, List<int> PIC_Ids);
        List<ResultContainer> GetPackageSettings(int OFF_Id, List<int> PGS_Ids);
        List<ResultContainer> GetDangerousGoodsSettings(int OFF_Id, List<int> DGS_Ids);
        List<ResultContainer> GetDangerousGoodsColumnControls(int OFF_Id, List<int> DCC_Ids);
        List<ResultContainer> GetRegions(int OFF_Id, List<int> REG_Ids);
        /// <summary>
        /// SEL_Ids comes first here and in GetPriceVehicleTypes and GetPriceAddServiceTypes. All
        /// three calls can therefore be driven by the same list of SEL_Ids.
        /// </summary>
        List<ResultContainer> GetPriceServiceTypes(int OFF_Id, List<int> SEL_Ids, List<int> PST_Ids);
        List<ResultContainer> GetOrderServiceTypes(int OFF_Id, List<int> PST_Ids);
        List<ResultContainer> GetApplicationUsers(int OFF_Id, List<int> USR_Ids);
        List<ResultContainer> GetTrails(int OFF_Id, List<int> TRA_Ids);
        List<ResultContainer> GetPayers(int OFF_Id, List<int> PAY_Ids);
        List<ResultContainer> GetDeliveryOptions(int OFF_Id, List<int> DEO_Ids);
        List<ResultContainer> GetQuerySets(int OFF_Id, List<int> QUS_Ids);
        List<ResultContainer> GetDamageReasons(int OFF_Id, List<int> DAR_Ids);
        List<ResultContainer> GetDamageTypeEvents(int OFF_Id, List<int> DTE_Ids);
        List<ResultContainer> GetDamageEvents(int OFF_Id, List<int> DAE_Ids);
        List<ResultContainer> GetDamageTypes(int OFF_Id, List<int> DAT_Ids);
        List<ResultContainer> GetHolidaies(int OFF_Id, List<int> HOL_Ids);
        List<ResultContainer> GetGISProviders(int OFF_Id, List<int> GIP_Ids);
        List<ResultContainer> GetRouteGroups(int OFF_Id, List<int> ROG_Ids);
        List<ResultContainer> GetPriceVehicleTypes(int OFF_Id, List<int> SEL_Ids, List<int> PVT_Ids);
        List<ResultContainer> GetCountries(int OFF_Id, List<int> COU_Ids);
        List<ResultContainer> GetServiceLists(int OFF_Id, List<int> SEL_Ids);
        List<ResultContainer> GetPriceLists(int OFF_Id, List<int> PLI_Ids);
        List<ResultContainer> GetProofOfDeliveryTypes(int OFF_Id, List<int> POT_Ids);
        /// <summary>
        /// PLI_Ids is the parent list here, as in GetPriceCollections and GetPriceListServiceTypes.
        /// One list of PLI_Ids can feed all of them.
        /// </summary>
        List<ResultContainer> GetPriceCollectionCalculations(int OFF_Id, List<int> PLI_Ids, List<int> PCC_Ids);
        List<ResultContainer> GetCurrencies(int OFF_Id, List<int> CUR_Ids);
        List<ResultContainer> GetPriceZones(int OFF_Id, List<int> PZC_Ids, List<int> PZO_Ids);
        List<ResultContainer> GetDeliveryInvoiceStatuss(int OFF_Id, List<int> DIS_Ids);
        List<ResultContainer> GetDeliveryCreateTypes(int OFF_Id, List<int> DCT_Ids);
        List<ResultContainer> GetCapacityTypes(int OFF_Id, List<int> CAT_Ids);
        List<ResultContainer> GetLooseItemTypes(int OFF_Id, List<int> LIT_Ids);
        List<ResultContainer> GetBankAccounts(int OFF_Id, List<int> BAA_Ids);
        List<ResultContainer> GetTaxRates(int OFF_Id, List<int> TAX_Ids);
        List<ResultContainer> GetCorrectionCommentTypes(int OFF_Id, List<int> CCT_Ids);
        List<ResultContainer> GetProducts(int OFF_Id, List<int> PRO_Ids);
        List<ResultContainer> GetGeoZones(int OFF_Id, List<int> GZC_Ids, List<int> GZO_Ids);
        List<ResultContainer> GetPriceCollections(int OFF_Id, List<int> PLI_Ids, List<int> PCO_Ids);
        List<ResultContainer> GetOrderCombinationTypes(int OFF_Id, List<int> OCT_Ids);
        List<ResultContainer> GetPriceZoneGeoZones(int OFF_Id, List<int> GZO_Ids, List<int> PZG_Ids);
        List<ResultContainer> GetPriceListServiceTypes(int OFF_Id, List<int> PLI_Ids, List<int> PLT_Ids);
        List<ResultContainer> GetFileStorageFileTypes(int OFF_Id, List<int> FFT_Ids);
        List<ResultContainer> GetReportObjects(int OFF_Id, List<int> ROB_Ids);
        List<ResultContainer> GetDriverMessageStatuss(int OFF_Id, List<int> DMS_Ids);
        List<ResultContainer> GetPriceAddServiceTypes(int OFF_Id, List<int> SEL_Ids, List<int> PAT_Ids);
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
        /// DLC_Ids is both the sole filter of GetDeliveryLifeCycles and the parent list here. Ids
        /// gathered for one call can be passed straight to the other.
        /// </summary>
        List<ResultContainer> GetDeliveryStatusInformations(int OFF_Id, List<int> DLC_Ids, List<int> DSI_Ids);
        List<ResultContainer> GetExternalDataTransfers(int OFF_Id, List<int> EDT_Ids);
        List<ResultContainer> GetUserOfficeSettings(int OFF_Id, List<int> USR_Ids, List<int> UOS_Ids);
        /// <summary>
        /// GetEconomicUnit1s through GetEconomicUnit5s share one shape. They differ only in the id
        /// list they take, EU1_Ids to EU5_Ids.
        /// </summary>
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
        /// EMP_Ids is the parent list here and also the only filter GetEmployees takes, so the same
        /// employee ids serve both calls.
        /// </summary>
        List<ResultContainer> GetEmployeeProgressiveTaxes(int OFF_Id, List<int> EMP_Ids, List<int> EPT_Ids);
        List<ResultContainer> GetBillAdditionTypes(int OFF_Id, List<int> BAT_Ids);
        List<ResultContainer> GetConsignmentCostSplits(int OFF_Id, List<int> CCS_Ids);
        List<ResultContainer> GetPaymentImporters(int OFF_Id, List<int> PIM_Ids);
        List<ResultContainer> GetInvoiceNumberSeriess(int OFF_Id, List<int> INS_Ids);
        List<ResultContainer> GetMaterialSitePriceCollectionCalculations(int OFF_Id, List<int> MAP_Ids);
        List<ResultContainer> GetSalesLedgerExportTransforms(int OFF_Id, List<int> STR_Ids);
        List<ResultContainer> GetOrderReceptionRules(int OFF_Id, List<int> ORU_Ids);
        /// <summary>
        /// Returns ResultContainer objects for a list of PGC_Ids, unlike the DataSet from
        /// GetPackageColumnControlsOld. GetPackageColumnControlSettings on the next line pairs
        /// PGS_Ids with PGO_Ids.
        /// </summary>
        List<ResultContainer> GetPackageColumnControls(int OFF_Id, List<int> PGC_Ids);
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
        List<ResultContainer> GetPodTypeSpawnTypes(int OFF_Id, List<int> POT_Ids, List<int> POX_Ids);
        List<ResultContainer> GetColorTypes(int OFF_Id, List<int> SWU_Ids);
        List<ResultContainer> GetStateWindowWindows(int OFF_Id, List<int> SWW_Ids);
        List<ResultContainer> GetStateWindowPanes(int OFF_Id, List<int> SWP_Ids);
        List<ResultContainer> GetRoutingAttributes(int OFF_Id, List<int> RAT_Ids);
        List<ResultContainer> GetRouteOptimizerColumnControls(int OFF_Id, List<int> ROC_Ids);
        List<ResultContainer> GetRouteOptimizerColumnControlSettings(int OFF_Id, List<int> ROS_Ids, List<int> ROO_Ids);
        List<ResultContainer> GetRouteOptimizerSettings(int OFF_Id, List<int> ROS_Ids);
        List<ResultContainer> GetCustomerImportSettings(int OFF_Id, List<int> CIS_Ids);
        List<ResultContainer> GetPriceDiscounts(int OFF_Id, List<int> PDI_Ids);
        List<ResultContainer> GetHomeDeliverySettings(int OFF_Id, List<int> HSE_Ids);
        List<ResultContainer> GetFerryBookings(int OFF_Id, List<int> FBO_Ids);
        List<ResultContainer> GetFerryDepartures(int OFF_Id, List<int> FDE_Ids);
        /// <summary>
        /// FBO_Ids is shared with GetFerryBookings, so booking ids a caller already holds can be
        /// reused as the parent filter for booking resources.
        /// </summary>
        List<ResultContainer> GetFerryBookingResources(int OFF_Id, List<int> FBO_Ids, List<int> FBR_Ids);
        List<ResultContainer> GetFerryBookingStatuses(int OFF_Id, List<int> FBT_Ids);
        List<ResultContainer> GetOrderCheckSettingSearches(int OFF_Id, List<int> OSS_Ids);
        List<ResultContainer> GetResourcePositionSchedules(int OFF_Id, List<int> RES_Ids);
        List<ResultContainer> GetHomeDeliveryStatuss(int OFF_Id, List<int> HDS_Ids);
        /// <summary>
        /// NOP_Ids is the id list that GetNotificationPreferences takes as its child list. Ids
        /// gathered there can feed this parent filter.
        /// </summary>
        List<ResultContainer> GetNotificationPreferenceSelections(int OFF_Id, List<int> NOP_Ids, List<int> NPS_Ids);
        List<ResultContainer> GetMaterialSites(int OFF_Id, List<int> MAS_Ids);
        List<ResultContainer> GetFileStorageTypes(int OFF_Id, List<int> FTT_Ids);
        List<ResultContainer> GetFileStorages(int OFF_Id, List<int> FST_Ids);
        List<ResultContainer> GetSystems(int OFF_Id, List<int> SYS_Ids);
        List<ResultContainer> GetNotificationReceivers(int OFF_Id, List<int> NOE_Ids);
        List<ResultContainer> GetNotificationTriggers(int OFF_Id, List<int> NOG_Ids);
        /// <summary>
        /// The only lookup whose filter is a list of CacheVerificationData items rather than ids or
        /// address strings. It still takes OFF_Id first and returns List&lt;ResultContainer&gt;.
        /// What each item selects depends on that model type and the implementation.
        /// </summary>
        List<ResultContainer> GetCaches(int OFF_Id, List<CacheVerificationData> items);
        List<ResultContainer> GetTimeTypes(int OFF_Id, List<int> TTY_Ids);
        /// <summary>
        /// Last member. A lookup added after it should keep OFF_Id as the first parameter to match
        /// every other lookup here, and each class implementing ICache has to provide it.
        /// </summary>
        List<ResultContainer> GetCustomerExportSettings(int OFF_Id, List<int> CES_Ids);
    }
}
