/*
 * Bridges the ICache contract to a remote service. Each lookup packs its arguments into its own
 * Cache…Parameter object and hands that object, with a literal route of the form /Cache/ plus the
 * method's name, to the one injected ICallerBase, whose RestCall result is returned as is. Two
 * result shapes are used: most lookups that take id lists return a List<ResultContainer>, and
 * lookups keyed by single int ids return a System.Data.DataSet. The injected caller is the only
 * state, so calls need no set order, and nothing here caches, validates or catches; any exception
 * from RestCall reaches the caller unchanged.
 */
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy;

/// <summary>
/// Client-side implementation of ICache. Each method sends its arguments as a
/// parameter object to the matching /Cache/ route and returns the deserialized result.
/// </summary>
public class Cache : ICache
{
    /// <summary>
    /// The one piece of state. Every request in the class goes through this caller, and being
    /// readonly it cannot be replaced after construction, so an instance uses the same caller for
    /// its whole lifetime.
    /// </summary>
    private readonly ICallerBase _callerBase;
    /// <summary>
    /// Receives the caller by injection with no null check. A null argument is not noticed here; it
    /// surfaces on the first lookup, when RestCall is invoked on it and throws a
    /// NullReferenceException.
    /// </summary>
    public Cache(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// Rule-set lookup for rounding: the id list goes out as RRS_Ids and the answer comes back as
    /// ResultContainer items, unlike the companion GetRoundingRuleSetsRules, which returns a
    /// DataSet. Example: (3, [10, 11]) fills OFF_Id 3 and RRS_Ids [10, 11] and targets
    /// /Cache/GetRoundingRuleSets/.
    /// </summary>
    public List<ResultContainer> GetRoundingRuleSets(int OFF_Id, List<int> RRS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRoundingRuleSets/", new CacheGetRoundingRuleSetsParameter() { OFF_Id = OFF_Id, RRS_Ids = RRS_Ids });
    }

    /// <summary>
    /// Rule-level companion of GetRoundingRuleSets. It takes a second list, WRR_Ids, beside the set
    /// ids and returns a DataSet instead of ResultContainer items. Both lists go straight into the
    /// parameter object with no emptiness or null check.
    /// </summary>
    public DataSet GetRoundingRuleSetsRules(int OFF_Id, List<int> RRS_Ids, List<int> WRR_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetRoundingRuleSetsRules/", new CacheGetRoundingRuleSetsRulesParameter() { OFF_Id = OFF_Id, RRS_Ids = RRS_Ids, WRR_Ids = WRR_Ids });
    }

    /// <summary>
    /// Same shape as GetRoundingRuleSets, for length rule sets keyed by LRS_Ids, with results
    /// returned as ResultContainer items.
    /// </summary>
    public List<ResultContainer> GetLengthRuleSets(int OFF_Id, List<int> LRS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetLengthRuleSets/", new CacheGetLengthRuleSetsParameter() { OFF_Id = OFF_Id, LRS_Ids = LRS_Ids });
    }

    /// <summary>
    /// Singular variant: one LRS_Id instead of a list, sent to /Cache/GetLengthRuleSetRules/ (Set,
    /// not Sets), with a DataSet back. It is a different route from GetLengthRuleSetsRules just
    /// below, so the two names must not be swapped.
    /// </summary>
    public DataSet GetLengthRuleSetRules(int OFF_Id, int LRS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetLengthRuleSetRules/", new CacheGetLengthRuleSetRulesParameter() { OFF_Id = OFF_Id, LRS_Id = LRS_Id });
    }

    /// <summary>
    /// Takes only OFF_Id, so the parameter object carries no rule-set filter at all. Whatever the
    /// server returns for that OFF_Id comes back as a DataSet.
    /// </summary>
    public DataSet GetLengthRuleSetsRules(int OFF_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetLengthRuleSetsRules/", new CacheGetLengthRuleSetsRulesParameter() { OFF_Id = OFF_Id });
    }

    /// <summary>
    /// Sends two single ids, QUS_Id and QSQ_Id, beside OFF_Id. Example: (1, 7, 0) yields a
    /// parameter with OFF_Id 1, QUS_Id 7 and QSQ_Id 0. What a zero id selects is decided by the
    /// server, not here.
    /// </summary>
    public DataSet GetQuerySetQueries(int OFF_Id, int QUS_Id, int QSQ_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetQuerySetQueries/", new CacheGetQuerySetQueriesParameter() { OFF_Id = OFF_Id, QUS_Id = QUS_Id, QSQ_Id = QSQ_Id });
    }

    /// <summary>
    /// Pod editor settings by PSE_Id. This method and the two below cover settings, column controls
    /// and per-column settings, each on its own route.
    /// </summary>
    public DataSet GetPodEditorSettings(int OFF_Id, int PSE_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPodEditorSettings/", new CacheGetPodEditorSettingsParameter() { OFF_Id = OFF_Id, PSE_Id = PSE_Id });
    }

    /// <summary>
    /// Keyed by PCT_Id alone. Unlike GetPodEditorColumnControlSettings, it takes no PSE_Id, so it
    /// cannot be narrowed to one settings record.
    /// </summary>
    public DataSet GetPodEditorColumnControls(int OFF_Id, int PCT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPodEditorColumnControls/", new CacheGetPodEditorColumnControlsParameter() { OFF_Id = OFF_Id, PCT_Id = PCT_Id });
    }

    /// <summary>
    /// Three-key lookup: the PSE_Id of the settings and the PCL_Id of a column control are both
    /// sent. Because both are non-nullable ints, a caller that knows only one of them still has to
    /// pass some value for the other.
    /// </summary>
    public DataSet GetPodEditorColumnControlSettings(int OFF_Id, int PSE_Id, int PCL_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPodEditorColumnControlSettings/", new CacheGetPodEditorColumnControlSettingsParameter() { OFF_Id = OFF_Id, PSE_Id = PSE_Id, PCL_Id = PCL_Id });
    }

    /// <summary>
    /// Toll and emission vehicle types, filtered by TEV_Id and returned as a DataSet.
    /// </summary>
    public DataSet GetTollAndEmissionVehicleTypes(int OFF_Id, int TEV_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetTollAndEmissionVehicleTypes/", new CacheGetTollAndEmissionVehicleTypesParameter() { OFF_Id = OFF_Id, TEV_Id = TEV_Id });
    }

    /// <summary>
    /// Emission classes by EMC_Id, returned as a DataSet like the other single-id lookups in this
    /// class.
    /// </summary>
    public DataSet GetEmissionClasses(int OFF_Id, int EMC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetEmissionClasses/", new CacheGetEmissionClassesParameter() { OFF_Id = OFF_Id, EMC_Id = EMC_Id });
    }

    /// <summary>
    /// Fuel extra rates, filtered by FEG_Id and FER_Id. GetFuelExtraRateRules below takes FER_Id
    /// again as its parent key, and GetFuelExtraGroups further down returns the FEG_Id side as
    /// ResultContainer items.
    /// </summary>
    public DataSet GetFuelExtraRates(int OFF_Id, int FEG_Id, int FER_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetFuelExtraRates/", new CacheGetFuelExtraRatesParameter() { OFF_Id = OFF_Id, FEG_Id = FEG_Id, FER_Id = FER_Id });
    }

    /// <summary>
    /// Child level of GetFuelExtraRates: FER_Id now acts as the parent key and FRR_Id picks the
    /// rule within it.
    /// </summary>
    public DataSet GetFuelExtraRateRules(int OFF_Id, int FER_Id, int FRR_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetFuelExtraRateRules/", new CacheGetFuelExtraRateRulesParameter() { OFF_Id = OFF_Id, FER_Id = FER_Id, FRR_Id = FRR_Id });
    }

    /// <summary>
    /// The only key here that names a direction, CUR_Id_From, is sent together with CRA_Id.
    /// Example: (2, 4, 9) sends OFF_Id 2, CUR_Id_From 4 and CRA_Id 9 to /Cache/GetCurrencyRates/.
    /// </summary>
    public DataSet GetCurrencyRates(int OFF_Id, int CUR_Id_From, int CRA_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetCurrencyRates/", new CacheGetCurrencyRatesParameter() { OFF_Id = OFF_Id, CUR_Id_From = CUR_Id_From, CRA_Id = CRA_Id });
    }

    /// <summary>
    /// Takes an id list, HOH_Ids, yet returns a DataSet. It is one of the list lookups that do not
    /// use ResultContainer, so callers read tables here, not containers.
    /// </summary>
    public DataSet GetHubOpeningHours(int OFF_Id, List<int> HOH_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetHubOpeningHours/", new CacheGetHubOpeningHoursParameter() { OFF_Id = OFF_Id, HOH_Ids = HOH_Ids });
    }

    /// <summary>
    /// Price modes by PMO_Ids, also returned as a DataSet even though the input is a list.
    /// </summary>
    public DataSet GetPriceModes(int OFF_Id, List<int> PMO_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceModes/", new CacheGetPriceModesParameter() { OFF_Id = OFF_Id, PMO_Ids = PMO_Ids });
    }

    /// <summary>
    /// Crediting unit types by RCT_Ids: list in, DataSet out, the same shape as
    /// GetResourceCreditingStatuses below.
    /// </summary>
    public DataSet GetResourceCreditingUnitTypes(int OFF_Id, List<int> RCT_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetResourceCreditingUnitTypes/", new CacheGetResourceCreditingUnitTypesParameter() { OFF_Id = OFF_Id, RCT_Ids = RCT_Ids });
    }

    /// <summary>
    /// Crediting statuses by RCS_Ids, with the same list-in, DataSet-out shape as the unit types
    /// above.
    /// </summary>
    public DataSet GetResourceCreditingStatuses(int OFF_Id, List<int> RCS_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetResourceCreditingStatuses/", new CacheGetResourceCreditingStatusesParameter() { OFF_Id = OFF_Id, RCS_Ids = RCS_Ids });
    }

    /// <summary>
    /// Price types by PTY_Ids, returned as a DataSet. This is a separate route from
    /// GetPricePriceTypes, which takes no ids at all.
    /// </summary>
    public DataSet GetPriceTypes(int OFF_Id, List<int> PTY_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceTypes/", new CacheGetPriceTypesParameter() { OFF_Id = OFF_Id, PTY_Ids = PTY_Ids });
    }

    /// <summary>
    /// Price expense types by PET_Ids: list in, DataSet out.
    /// </summary>
    public DataSet GetPriceExpenseTypes(int OFF_Id, List<int> PET_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceExpenseTypes/", new CacheGetPriceExpenseTypesParameter() { OFF_Id = OFF_Id, PET_Ids = PET_Ids });
    }

    /// <summary>
    /// The second key is named plain id rather than with a prefix, and it is placed in the
    /// parameter object under that same name. Both values are ints, so nothing here can be null.
    /// </summary>
    public DataSet GetOffices(int OFF_Id, int id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOffices/", new CacheGetOfficesParameter() { OFF_Id = OFF_Id, id = id });
    }

    /// <summary>
    /// Payment imports by PAI_Ids, returned as ResultContainer items. The single-id
    /// GetPaymentImportFormats below returns a DataSet instead.
    /// </summary>
    public List<ResultContainer> GetPaymentImports(int OFF_Id, List<int> PAI_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPaymentImports/", new CacheGetPaymentImportsParameter() { OFF_Id = OFF_Id, PAI_Ids = PAI_Ids });
    }

    /// <summary>
    /// Payment import formats by a single PAF_Id, returned as a DataSet.
    /// </summary>
    public DataSet GetPaymentImportFormats(int OFF_Id, int PAF_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPaymentImportFormats/", new CacheGetPaymentImportFormatsParameter() { OFF_Id = OFF_Id, PAF_Id = PAF_Id });
    }

    /// <summary>
    /// Countable units by PCU_Ids: list in, DataSet out.
    /// </summary>
    public DataSet GetPriceCountableUnits(int OFF_Id, List<int> PCU_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceCountableUnits/", new CacheGetPriceCountableUnitsParameter() { OFF_Id = OFF_Id, PCU_Ids = PCU_Ids });
    }

    /// <summary>
    /// Takes PCC_Id. GetPriceCollectionCalculationSubItems just below uses the same key name on a
    /// different route.
    /// </summary>
    public DataSet GetPriceConditions(int OFF_Id, int PCC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceConditions/", new CacheGetPriceConditionsParameter() { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
    }

    /// <summary>
    /// Sub-items by the same PCC_Id key as GetPriceConditions. The two parameter classes carry
    /// identically named fields, so only the route and parameter type tell the requests apart.
    /// </summary>
    public DataSet GetPriceCollectionCalculationSubItems(int OFF_Id, int PCC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceCollectionCalculationSubItems/", new CacheGetPriceCollectionCalculationSubItemsParameter() { OFF_Id = OFF_Id, PCC_Id = PCC_Id });
    }

    /// <summary>
    /// Three ints: OFF_Id, a DSI_Id parent and a DVN_Id. DSI_Ids appear again as a list in
    /// GetDeliveryStatusInformations.
    /// </summary>
    public DataSet GetDeliveryValidNexts(int OFF_Id, int DSI_Id, int DVN_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetDeliveryValidNexts/", new CacheGetDeliveryValidNextsParameter() { OFF_Id = OFF_Id, DSI_Id = DSI_Id, DVN_Id = DVN_Id });
    }

    /// <summary>
    /// Keyed by a user id, USR_Id, rather than an object id, and returns a DataSet for that user
    /// under the given OFF_Id.
    /// </summary>
    public DataSet GetUserAccessObjectsForParent(int OFF_Id, int USR_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetUserAccessObjectsForParent/", new CacheGetUserAccessObjectsForParentParameter() { OFF_Id = OFF_Id, USR_Id = USR_Id });
    }

    /// <summary>
    /// Sends OFF_Id only. The singular GetReportObjectReport below narrows the same kind of request
    /// with ORE_Id.
    /// </summary>
    public DataSet GetReportObjectsReport(int OFF_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetReportObjectsReport/", new CacheGetReportObjectsReportParameter() { OFF_Id = OFF_Id });
    }

    /// <summary>
    /// Report object report narrowed by ORE_Id. GetReportObjectsReport above is the form without
    /// that filter.
    /// </summary>
    public DataSet GetReportObjectReport(int OFF_Id, int ORE_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetReportObjectReport/", new CacheGetReportObjectReportParameter() { OFF_Id = OFF_Id, ORE_Id = ORE_Id });
    }

    /// <summary>
    /// The one lookup whose first key is not an int: ADF_Id is typed as
    /// Model.Tables.ADF_AddressFormat and goes into the parameter as that type, while ADS_Id stays
    /// an int. GetAddressFormats below takes a key of the same name as a plain int.
    /// </summary>
    public DataSet GetAddressFormatElements(int OFF_Id, Model.Tables.ADF_AddressFormat ADF_Id, int ADS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAddressFormatElements/", new CacheGetAddressFormatElementsParameter() { OFF_Id = OFF_Id, ADF_Id = ADF_Id, ADS_Id = ADS_Id });
    }

    /// <summary>
    /// Address formats by an int ADF_Id, unlike the typed ADF_Id that GetAddressFormatElements
    /// sends.
    /// </summary>
    public DataSet GetAddressFormats(int OFF_Id, int ADF_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAddressFormats/", new CacheGetAddressFormatsParameter() { OFF_Id = OFF_Id, ADF_Id = ADF_Id });
    }

    /// <summary>
    /// Address countries by ACO_Ids: list in, DataSet out. GetCountries further down returns
    /// ResultContainer items for COU_Ids instead.
    /// </summary>
    public DataSet GetAddressCountries(int OFF_Id, List<int> ACO_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAddressCountries/", new CacheGetAddressCountriesParameter() { OFF_Id = OFF_Id, ACO_Ids = ACO_Ids });
    }

    /// <summary>
    /// Two lists, ROU_Ids and RRG_Ids, both sent as given, with a DataSet back. Example: ([1, 2],
    /// []) passes the empty RRG_Ids list through; no step here fills it in or drops it.
    /// </summary>
    public DataSet GetRouteRouteGroups(int OFF_Id, List<int> ROU_Ids, List<int> RRG_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetRouteRouteGroups/", new CacheGetRouteRouteGroupsParameter() { OFF_Id = OFF_Id, ROU_Ids = ROU_Ids, RRG_Ids = RRG_Ids });
    }

    /// <summary>
    /// Route status rules. The route id ROU_Id is single here, while GetRouteRouteGroups takes a
    /// list of route ids.
    /// </summary>
    public DataSet GetRouteStatusRules(int OFF_Id, int ROU_Id, int RSR_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetRouteStatusRules/", new CacheGetRouteStatusRulesParameter() { OFF_Id = OFF_Id, ROU_Id = ROU_Id, RSR_Id = RSR_Id });
    }

    /// <summary>
    /// Route service types by ROU_Id and RST_Id, the same three-int shape as GetRouteStatusRules.
    /// </summary>
    public DataSet GetRouteServiceTypes(int OFF_Id, int ROU_Id, int RST_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetRouteServiceTypes/", new CacheGetRouteServiceTypesParameter() { OFF_Id = OFF_Id, ROU_Id = ROU_Id, RST_Id = RST_Id });
    }

    /// <summary>
    /// Auto trail rules keyed by two lists, TRA_Ids and ATR_Ids, returned as a DataSet. The trails
    /// themselves come from GetTrails as ResultContainer items.
    /// </summary>
    public DataSet GetAutoTrailRules(int OFF_Id, List<int> TRA_Ids, List<int> ATR_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAutoTrailRules/", new CacheGetAutoTrailRulesParameter() { OFF_Id = OFF_Id, TRA_Ids = TRA_Ids, ATR_Ids = ATR_Ids });
    }

    /// <summary>
    /// Sends OFF_Id only and returns a DataSet. It pairs with GetPricePriceType, which adds a
    /// PPT_Id.
    /// </summary>
    public DataSet GetPricePriceTypes(int OFF_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPricePriceTypes/", new CacheGetPricePriceTypesParameter() { OFF_Id = OFF_Id });
    }

    /// <summary>
    /// Singular form of GetPricePriceTypes, narrowed by PPT_Id.
    /// </summary>
    public DataSet GetPricePriceType(int OFF_Id, int PPT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPricePriceType/", new CacheGetPricePriceTypeParameter() { OFF_Id = OFF_Id, PPT_Id = PPT_Id });
    }

    /// <summary>
    /// Order tabs by OSE_Id and OTA_Id. The order tab rows and item settings lookups below add user
    /// and machine keys to the same OSE_Id.
    /// </summary>
    public DataSet GetOrderTabs(int OFF_Id, int OSE_Id, int OTA_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOrderTabs/", new CacheGetOrderTabsParameter() { OFF_Id = OFF_Id, OSE_Id = OSE_Id, OTA_Id = OTA_Id });
    }

    /// <summary>
    /// Besides the OFF_Id, OSE_Id and OTR_Id keys, it sends USR_Id and a ComputerName string,
    /// making this the first lookup here keyed per user and per machine. The string goes out as
    /// given; a null or empty value is not replaced.
    /// </summary>
    public DataSet GetOrderTabRows(int OFF_Id, int OSE_Id, int OTR_Id, int USR_Id, string ComputerName)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOrderTabRows/", new CacheGetOrderTabRowsParameter() { OFF_Id = OFF_Id, OSE_Id = OSE_Id, OTR_Id = OTR_Id, USR_Id = USR_Id, ComputerName = ComputerName });
    }

    /// <summary>
    /// Same five-part key as GetOrderTabRows, with ORS_Id in place of OTR_Id, including the
    /// unchecked ComputerName string.
    /// </summary>
    public DataSet GetOrderTabItemSettings(int OFF_Id, int OSE_Id, int ORS_Id, int USR_Id, string ComputerName)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOrderTabItemSettings/", new CacheGetOrderTabItemSettingsParameter() { OFF_Id = OFF_Id, OSE_Id = OSE_Id, ORS_Id = ORS_Id, USR_Id = USR_Id, ComputerName = ComputerName });
    }

    /// <summary>
    /// Form user controls by FOS_Id. GetFormControls further down uses the list keys FOR_Ids and
    /// FOC_Ids instead.
    /// </summary>
    public DataSet GetFormUserControls(int OFF_Id, int FOS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetFormUserControls/", new CacheGetFormUserControlsParameter() { OFF_Id = OFF_Id, FOS_Id = FOS_Id });
    }

    /// <summary>
    /// Its route ends in Old. The list-based GetPackageColumnControls lower down is a separate
    /// request with its own route and its own result type.
    /// </summary>
    public DataSet GetPackageColumnControlsOld(int OFF_Id, int PGS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPackageColumnControlsOld/", new CacheGetPackageColumnControlsOldParameter() { OFF_Id = OFF_Id, PGS_Id = PGS_Id });
    }

    /// <summary>
    /// Order agreements by a single OAG_Id, returned as a DataSet.
    /// </summary>
    public DataSet GetOrderAgreements(int OFF_Id, int OAG_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOrderAgreements/", new CacheGetOrderAgreementsParameter() { OFF_Id = OFF_Id, OAG_Id = OAG_Id });
    }

    /// <summary>
    /// Container types by COT_Id. GetCostTypes below also names its key COT_Id, so only the route
    /// separates the two requests.
    /// </summary>
    public DataSet GetContainerTypes(int OFF_Id, int COT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetContainerTypes/", new CacheGetContainerTypesParameter() { OFF_Id = OFF_Id, COT_Id = COT_Id });
    }

    /// <summary>
    /// Pod column control settings keyed by POS_Id. GetPodSettings further down takes the same key
    /// as a POS_Ids list.
    /// </summary>
    public DataSet GetPodColumnControlSettings(int OFF_Id, int POS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPodColumnControlSettings/", new CacheGetPodColumnControlSettingsParameter() { OFF_Id = OFF_Id, POS_Id = POS_Id });
    }

    /// <summary>
    /// Dangerous goods column control settings by DGS_Id. GetDangerousGoodsSettings takes the same
    /// key as a DGS_Ids list.
    /// </summary>
    public DataSet GetDangerousGoodsColumnControlSettings(int OFF_Id, int DGS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetDangerousGoodsColumnControlSettings/", new CacheGetDangerousGoodsColumnControlSettingsParameter() { OFF_Id = OFF_Id, DGS_Id = DGS_Id });
    }

    /// <summary>
    /// Notification types by a single NOT_Id, returned as a DataSet.
    /// </summary>
    public DataSet GetNotificationTypes(int OFF_Id, int NOT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetNotificationTypes/", new CacheGetNotificationTypesParameter() { OFF_Id = OFF_Id, NOT_Id = NOT_Id });
    }

    /// <summary>
    /// The only lookup here with four int keys: PST_Id, STG_Id and PSM_Id after OFF_Id. Example:
    /// (1, 5, 2, 8) fills OFF_Id 1, PST_Id 5, STG_Id 2 and PSM_Id 8 in that order.
    /// </summary>
    public DataSet GetPriceServiceTimes(int OFF_Id, int PST_Id, int STG_Id, int PSM_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceServiceTimes/", new CacheGetPriceServiceTimesParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id, STG_Id = STG_Id, PSM_Id = PSM_Id });
    }

    /// <summary>
    /// Vehicle types under a PST_Id parent, picked by PSV_Id.
    /// </summary>
    public DataSet GetPriceServiceVehicleTypes(int OFF_Id, int PST_Id, int PSV_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceServiceVehicleTypes/", new CacheGetPriceServiceVehicleTypesParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id, PSV_Id = PSV_Id });
    }

    /// <summary>
    /// Add-services under a PST_Id parent, picked by PSA_Id, the same shape as the vehicle types
    /// above.
    /// </summary>
    public DataSet GetPriceServiceAddServices(int OFF_Id, int PST_Id, int PSA_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceServiceAddServices/", new CacheGetPriceServiceAddServicesParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id, PSA_Id = PSA_Id });
    }

    /// <summary>
    /// Resource pricing settings by RPS_Id. The two lookups below reuse RPS_Id as their parent key.
    /// </summary>
    public DataSet GetResourcePricingSettings(int OFF_Id, int RPS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetResourcePricingSettings/", new CacheGetResourcePricingSettingsParameter() { OFF_Id = OFF_Id, RPS_Id = RPS_Id });
    }

    /// <summary>
    /// Office resource pricings, with RPS_Id as parent and ORP_Id as child.
    /// </summary>
    public DataSet GetOfficeResourcePricings(int OFF_Id, int RPS_Id, int ORP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOfficeResourcePricings/", new CacheGetOfficeResourcePricingsParameter() { OFF_Id = OFF_Id, RPS_Id = RPS_Id, ORP_Id = ORP_Id });
    }

    /// <summary>
    /// Service type factors, with RPS_Id as parent and RPF_Id as child.
    /// </summary>
    public DataSet GetResourcePriceServiceTypeFactors(int OFF_Id, int RPS_Id, int RPF_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetResourcePriceServiceTypeFactors/", new CacheGetResourcePriceServiceTypeFactorsParameter() { OFF_Id = OFF_Id, RPS_Id = RPS_Id, RPF_Id = RPF_Id });
    }

    /// <summary>
    /// Subcontractor delivery options keyed by SCO_Id and SDO_Id. GetSubcontractors returns SCO_Ids
    /// as ResultContainer items.
    /// </summary>
    public DataSet GetSubcontractorDeliveryOptions(int OFF_Id, int SCO_Id, int SDO_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetSubcontractorDeliveryOptions/", new CacheGetSubcontractorDeliveryOptionsParameter() { OFF_Id = OFF_Id, SCO_Id = SCO_Id, SDO_Id = SDO_Id });
    }

    /// <summary>
    /// Shipment change elements by a single SCE_Id.
    /// </summary>
    public DataSet GetShipmentChangeElements(int OFF_Id, int SCE_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetShipmentChangeElements/", new CacheGetShipmentChangeElementsParameter() { OFF_Id = OFF_Id, SCE_Id = SCE_Id });
    }

    /// <summary>
    /// Consignment types by CNT_Id. The next lookup nests under the same key.
    /// </summary>
    public DataSet GetConsignmentTypes(int OFF_Id, int CNT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetConsignmentTypes/", new CacheGetConsignmentTypesParameter() { OFF_Id = OFF_Id, CNT_Id = CNT_Id });
    }

    /// <summary>
    /// Takes CNT_Id as parent and CTC_Id as child. It has the longest route string here, and that
    /// route is a literal that must match the server's name exactly.
    /// </summary>
    public DataSet GetConsignmentTypeAutoConsignmentColumnControlSettings(int OFF_Id, int CNT_Id, int CTC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetConsignmentTypeAutoConsignmentColumnControlSettings/", new CacheGetConsignmentTypeAutoConsignmentColumnControlSettingsParameter() { OFF_Id = OFF_Id, CNT_Id = CNT_Id, CTC_Id = CTC_Id });
    }

    /// <summary>
    /// Correction types by CTY_Id. The comment types come from GetCorrectionCommentTypes as
    /// ResultContainer items.
    /// </summary>
    public DataSet GetCorrectionTypes(int OFF_Id, int CTY_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetCorrectionTypes/", new CacheGetCorrectionTypesParameter() { OFF_Id = OFF_Id, CTY_Id = CTY_Id });
    }

    /// <summary>
    /// Package scan types by a single PSY_Id.
    /// </summary>
    public DataSet GetPackageScanTypes(int OFF_Id, int PSY_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPackageScanTypes/", new CacheGetPackageScanTypesParameter() { OFF_Id = OFF_Id, PSY_Id = PSY_Id });
    }

    /// <summary>
    /// Address types by a single ADT_Id.
    /// </summary>
    public DataSet GetAddressTypes(int OFF_Id, int ADT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAddressTypes/", new CacheGetAddressTypesParameter() { OFF_Id = OFF_Id, ADT_Id = ADT_Id });
    }

    /// <summary>
    /// Price item types by a single PIY_Id.
    /// </summary>
    public DataSet GetPriceItemTypes(int OFF_Id, int PIY_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceItemTypes/", new CacheGetPriceItemTypesParameter() { OFF_Id = OFF_Id, PIY_Id = PIY_Id });
    }

    /// <summary>
    /// Resource price copy modes by a single RPC_Id.
    /// </summary>
    public DataSet GetResourcePriceCopyModes(int OFF_Id, int RPC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetResourcePriceCopyModes/", new CacheGetResourcePriceCopyModesParameter() { OFF_Id = OFF_Id, RPC_Id = RPC_Id });
    }

    /// <summary>
    /// Accounting groups by PAG_Id. GetPriceAccountingAccounts below uses the same key as its
    /// parent.
    /// </summary>
    public DataSet GetPriceAccountingGroups(int OFF_Id, int PAG_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceAccountingGroups/", new CacheGetPriceAccountingGroupsParameter() { OFF_Id = OFF_Id, PAG_Id = PAG_Id });
    }

    /// <summary>
    /// Accounts under a PAG_Id group, picked by PAA_Id.
    /// </summary>
    public DataSet GetPriceAccountingAccounts(int OFF_Id, int PAG_Id, int PAA_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceAccountingAccounts/", new CacheGetPriceAccountingAccountsParameter() { OFF_Id = OFF_Id, PAG_Id = PAG_Id, PAA_Id = PAA_Id });
    }

    /// <summary>
    /// Product groups by PRG_Id. The products themselves come from GetProducts as ResultContainer
    /// items.
    /// </summary>
    public DataSet GetProductGroups(int OFF_Id, int PRG_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetProductGroups/", new CacheGetProductGroupsParameter() { OFF_Id = OFF_Id, PRG_Id = PRG_Id });
    }

    /// <summary>
    /// Message types by a single MET_Id. Message groups come from GetMessageGroups as
    /// ResultContainer items.
    /// </summary>
    public DataSet GetMessageTypes(int OFF_Id, int MET_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetMessageTypes/", new CacheGetMessageTypesParameter() { OFF_Id = OFF_Id, MET_Id = MET_Id });
    }

    /// <summary>
    /// Accounts by ACC_Ids, returned as ResultContainer items, unlike the DataSet-returning lookups
    /// around it.
    /// </summary>
    public List<ResultContainer> GetAccounts(int OFF_Id, List<int> ACC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetAccounts/", new CacheGetAccountsParameter() { OFF_Id = OFF_Id, ACC_Ids = ACC_Ids });
    }

    /// <summary>
    /// Work types by a single WOT_Id.
    /// </summary>
    public DataSet GetWorkTypes(int OFF_Id, int WOT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetWorkTypes/", new CacheGetWorkTypesParameter() { OFF_Id = OFF_Id, WOT_Id = WOT_Id });
    }

    /// <summary>
    /// External data message types by EMT_Id.
    /// </summary>
    public DataSet GetExternalDataMessageTypes(int OFF_Id, int EMT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalDataMessageTypes/", new CacheGetExternalDataMessageTypesParameter() { OFF_Id = OFF_Id, EMT_Id = EMT_Id });
    }

    /// <summary>
    /// External data response types by ERT_Id.
    /// </summary>
    public DataSet GetExternalDataResponseTypes(int OFF_Id, int ERT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalDataResponseTypes/", new CacheGetExternalDataResponseTypesParameter() { OFF_Id = OFF_Id, ERT_Id = ERT_Id });
    }

    /// <summary>
    /// Invoice period types by IPT_Id. GetInvoicePeriods below is a separate route keyed by INP_Id.
    /// </summary>
    public DataSet GetInvoicePeriodTypes(int OFF_Id, int IPT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetInvoicePeriodTypes/", new CacheGetInvoicePeriodTypesParameter() { OFF_Id = OFF_Id, IPT_Id = IPT_Id });
    }

    /// <summary>
    /// Accounting types by PAE_Id, returned as a DataSet.
    /// </summary>
    public DataSet GetPriceAccountingTypes(int OFF_Id, int PAE_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceAccountingTypes/", new CacheGetPriceAccountingTypesParameter() { OFF_Id = OFF_Id, PAE_Id = PAE_Id });
    }

    /// <summary>
    /// Accounting projects by APR_Ids, returned as ResultContainer items.
    /// </summary>
    public List<ResultContainer> GetAccountingProjects(int OFF_Id, List<int> APR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetAccountingProjects/", new CacheGetAccountingProjectsParameter() { OFF_Id = OFF_Id, APR_Ids = APR_Ids });
    }

    /// <summary>
    /// Accounting schemes by ASC_Ids: list in, DataSet out.
    /// </summary>
    public DataSet GetAccountingSchemes(int OFF_Id, List<int> ASC_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAccountingSchemes/", new CacheGetAccountingSchemesParameter() { OFF_Id = OFF_Id, ASC_Ids = ASC_Ids });
    }

    /// <summary>
    /// Mobile data setting keys by MSK_Id. GetMobileDataSettings further down uses MSE_Id instead.
    /// </summary>
    public DataSet GetMobileDataSettingKeys(int OFF_Id, int MSK_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetMobileDataSettingKeys/", new CacheGetMobileDataSettingKeysParameter() { OFF_Id = OFF_Id, MSK_Id = MSK_Id });
    }

    /// <summary>
    /// Capacities under a vehicle type, with VHT_Id as parent and VTC_Id as child.
    /// </summary>
    public DataSet GetVehicleTypeCapacities(int OFF_Id, int VHT_Id, int VTC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetVehicleTypeCapacities/", new CacheGetVehicleTypeCapacitiesParameter() { OFF_Id = OFF_Id, VHT_Id = VHT_Id, VTC_Id = VTC_Id });
    }

    /// <summary>
    /// Delivery options under a vehicle type, with VHT_Id as parent and VTD_Id as child.
    /// </summary>
    public DataSet GetVehicleTypeDeliveryOptions(int OFF_Id, int VHT_Id, int VTD_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetVehicleTypeDeliveryOptions/", new CacheGetVehicleTypeDeliveryOptionsParameter() { OFF_Id = OFF_Id, VHT_Id = VHT_Id, VTD_Id = VTD_Id });
    }

    /// <summary>
    /// Per-vehicle counterpart of the type-level lookup above, with VHC_Id as parent and VDO_Id as
    /// child.
    /// </summary>
    public DataSet GetVehicleDeliveryOptions(int OFF_Id, int VHC_Id, int VDO_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetVehicleDeliveryOptions/", new CacheGetVehicleDeliveryOptionsParameter() { OFF_Id = OFF_Id, VHC_Id = VHC_Id, VDO_Id = VDO_Id });
    }

    /// <summary>
    /// Per-vehicle capacities, with VHC_Id as parent and VCA_Id as child. GetVehicles returns
    /// VHC_Ids as ResultContainer items.
    /// </summary>
    public DataSet GetVehicleCapacities(int OFF_Id, int VHC_Id, int VCA_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetVehicleCapacities/", new CacheGetVehicleCapacitiesParameter() { OFF_Id = OFF_Id, VHC_Id = VHC_Id, VCA_Id = VCA_Id });
    }

    /// <summary>
    /// External data formats by a single EDF_Id.
    /// </summary>
    public DataSet GetExternalDataFormats(int OFF_Id, int EDF_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalDataFormats/", new CacheGetExternalDataFormatsParameter() { OFF_Id = OFF_Id, EDF_Id = EDF_Id });
    }

    /// <summary>
    /// Fixed formats by EFI_Id. Their types come from the next lookup.
    /// </summary>
    public DataSet GetExternalDataFixedFormats(int OFF_Id, int EFI_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalDataFixedFormats/", new CacheGetExternalDataFixedFormatsParameter() { OFF_Id = OFF_Id, EFI_Id = EFI_Id });
    }

    /// <summary>
    /// Fixed format types by EIT_Id.
    /// </summary>
    public DataSet GetExternalDataFixedFormatTypes(int OFF_Id, int EIT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalDataFixedFormatTypes/", new CacheGetExternalDataFixedFormatTypesParameter() { OFF_Id = OFF_Id, EIT_Id = EIT_Id });
    }

    /// <summary>
    /// The route name is singular, GetExternalDataServicePoint; the lookup is keyed by EDS_Id and
    /// returns a DataSet.
    /// </summary>
    public DataSet GetExternalDataServicePoint(int OFF_Id, int EDS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalDataServicePoint/", new CacheGetExternalDataServicePointParameter() { OFF_Id = OFF_Id, EDS_Id = EDS_Id });
    }

    /// <summary>
    /// File extension types by EFT_Id.
    /// </summary>
    public DataSet GetExternalFileExtensionTypes(int OFF_Id, int EFT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalFileExtensionTypes/", new CacheGetExternalFileExtensionTypesParameter() { OFF_Id = OFF_Id, EFT_Id = EFT_Id });
    }

    /// <summary>
    /// Transports by ETP_Id. Transfers come from GetExternalDataTransfers as ResultContainer items.
    /// </summary>
    public DataSet GetExternalDataTransports(int OFF_Id, int ETP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalDataTransports/", new CacheGetExternalDataTransportsParameter() { OFF_Id = OFF_Id, ETP_Id = ETP_Id });
    }

    /// <summary>
    /// VehicleInsulations by a single VIN_Id.
    /// </summary>
    public DataSet GetVehicleInsulations(int OFF_Id, int VIN_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetVehicleInsulations/", new CacheGetVehicleInsulationsParameter() { OFF_Id = OFF_Id, VIN_Id = VIN_Id });
    }

    /// <summary>
    /// VehicleTempMonitorings by a single VTM_Id.
    /// </summary>
    public DataSet GetVehicleTempMonitorings(int OFF_Id, int VTM_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetVehicleTempMonitorings/", new CacheGetVehicleTempMonitoringsParameter() { OFF_Id = OFF_Id, VTM_Id = VTM_Id });
    }

    /// <summary>
    /// Cost types by COT_Id, the same key name as GetContainerTypes; only the route decides which
    /// kind is returned.
    /// </summary>
    public DataSet GetCostTypes(int OFF_Id, int COT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetCostTypes/", new CacheGetCostTypesParameter() { OFF_Id = OFF_Id, COT_Id = COT_Id });
    }

    /// <summary>
    /// External data text fields by ETF_Id.
    /// </summary>
    public DataSet GetExternalDataTextFields(int OFF_Id, int ETF_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalDataTextFields/", new CacheGetExternalDataTextFieldsParameter() { OFF_Id = OFF_Id, ETF_Id = ETF_Id });
    }

    /// <summary>
    /// InternetOrderElementActives by IOA_Id. The elements themselves use IOE_Id below.
    /// </summary>
    public DataSet GetInternetOrderElementActives(int OFF_Id, int IOA_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetInternetOrderElementActives/", new CacheGetInternetOrderElementActivesParameter() { OFF_Id = OFF_Id, IOA_Id = IOA_Id });
    }

    /// <summary>
    /// Search column control settings by ISS_Id.
    /// </summary>
    public DataSet GetInternetOrderSearchColumnControlSettings(int OFF_Id, int ISS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetInternetOrderSearchColumnControlSettings/", new CacheGetInternetOrderSearchColumnControlSettingsParameter() { OFF_Id = OFF_Id, ISS_Id = ISS_Id });
    }

    /// <summary>
    /// Internet order elements by IOE_Id.
    /// </summary>
    public DataSet GetInternetOrderElements(int OFF_Id, int IOE_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetInternetOrderElements/", new CacheGetInternetOrderElementsParameter() { OFF_Id = OFF_Id, IOE_Id = IOE_Id });
    }

    /// <summary>
    /// Search column controls by ISC_Id. Their settings come from
    /// GetInternetOrderSearchColumnControlSettings above.
    /// </summary>
    public DataSet GetInternetOrderSearchColumnControls(int OFF_Id, int ISC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetInternetOrderSearchColumnControls/", new CacheGetInternetOrderSearchColumnControlsParameter() { OFF_Id = OFF_Id, ISC_Id = ISC_Id });
    }

    /// <summary>
    /// Report types by a single RET_Id.
    /// </summary>
    public DataSet GetReportTypes(int OFF_Id, int RET_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetReportTypes/", new CacheGetReportTypesParameter() { OFF_Id = OFF_Id, RET_Id = RET_Id });
    }

    /// <summary>
    /// Report versions by a single REV_Id.
    /// </summary>
    public DataSet GetReportVersions(int OFF_Id, int REV_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetReportVersions/", new CacheGetReportVersionsParameter() { OFF_Id = OFF_Id, REV_Id = REV_Id });
    }

    /// <summary>
    /// Two id lists, ARG_Ids and ARE_Ids, with a DataSet back. The groups on their own come from
    /// GetAccountsReceivableGroups as ResultContainer items.
    /// </summary>
    public DataSet GetAccountsReceivables(int OFF_Id, List<int> ARG_Ids, List<int> ARE_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAccountsReceivables/", new CacheGetAccountsReceivablesParameter() { OFF_Id = OFF_Id, ARG_Ids = ARG_Ids, ARE_Ids = ARE_Ids });
    }

    /// <summary>
    /// Check digit calculations by a single CDC_Id.
    /// </summary>
    public DataSet GetCheckDigitCalculations(int OFF_Id, int CDC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetCheckDigitCalculations/", new CacheGetCheckDigitCalculationsParameter() { OFF_Id = OFF_Id, CDC_Id = CDC_Id });
    }

    /// <summary>
    /// Salary agreements by a single SAA_Id.
    /// </summary>
    public DataSet GetSalaryAgreements(int OFF_Id, int SAA_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetSalaryAgreements/", new CacheGetSalaryAgreementsParameter() { OFF_Id = OFF_Id, SAA_Id = SAA_Id });
    }

    /// <summary>
    /// Accounting rules by ACR_Ids: list in, DataSet out. Their targets come from the next lookup.
    /// </summary>
    public DataSet GetAccountingRules(int OFF_Id, List<int> ACR_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAccountingRules/", new CacheGetAccountingRulesParameter() { OFF_Id = OFF_Id, ACR_Ids = ACR_Ids });
    }

    /// <summary>
    /// Accounting rule targets by ART_Ids, the same shape as the rules.
    /// </summary>
    public DataSet GetAccountingRuleTargets(int OFF_Id, List<int> ART_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAccountingRuleTargets/", new CacheGetAccountingRuleTargetsParameter() { OFF_Id = OFF_Id, ART_Ids = ART_Ids });
    }

    /// <summary>
    /// Free text message groups by FMG_Id.
    /// </summary>
    public DataSet GetFreeTextMessageGroups(int OFF_Id, int FMG_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetFreeTextMessageGroups/", new CacheGetFreeTextMessageGroupsParameter() { OFF_Id = OFF_Id, FMG_Id = FMG_Id });
    }

    /// <summary>
    /// The group resources are keyed by FMR_Id alone; no FMG_Id parent is sent.
    /// </summary>
    public DataSet GetFreeTextMessageGroupResources(int OFF_Id, int FMR_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetFreeTextMessageGroupResources/", new CacheGetFreeTextMessageGroupResourcesParameter() { OFF_Id = OFF_Id, FMR_Id = FMR_Id });
    }

    /// <summary>
    /// Price item column control settings, with PIS_Id as parent and PIO_Id as child.
    /// GetPriceItemSettings takes PIS_Ids as a list on its own route.
    /// </summary>
    public DataSet GetPriceItemColumnControlSettings(int OFF_Id, int PIS_Id, int PIO_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceItemColumnControlSettings/", new CacheGetPriceItemColumnControlSettingsParameter() { OFF_Id = OFF_Id, PIS_Id = PIS_Id, PIO_Id = PIO_Id });
    }

    /// <summary>
    /// Order check column controls, keyed by OCY_Id and OCC_Id.
    /// </summary>
    public DataSet GetOrderCheckColumnControls(int OFF_Id, int OCY_Id, int OCC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOrderCheckColumnControls/", new CacheGetOrderCheckColumnControlsParameter() { OFF_Id = OFF_Id, OCY_Id = OCY_Id, OCC_Id = OCC_Id });
    }

    /// <summary>
    /// Currency extra rates by a CEG_Id group and a CER_Id rate, mirroring GetFuelExtraRates.
    /// </summary>
    public DataSet GetCurrencyExtraRates(int OFF_Id, int CEG_Id, int CER_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetCurrencyExtraRates/", new CacheGetCurrencyExtraRatesParameter() { OFF_Id = OFF_Id, CEG_Id = CEG_Id, CER_Id = CER_Id });
    }

    /// <summary>
    /// Rules of a currency extra rate, with CER_Id as parent and CRR_Id as child, mirroring
    /// GetFuelExtraRateRules.
    /// </summary>
    public DataSet GetCurrencyExtraRateRules(int OFF_Id, int CER_Id, int CRR_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetCurrencyExtraRateRules/", new CacheGetCurrencyExtraRateRulesParameter() { OFF_Id = OFF_Id, CER_Id = CER_Id, CRR_Id = CRR_Id });
    }

    /// <summary>
    /// Trip cost groups by a single TCG_Id.
    /// </summary>
    public DataSet GetTripCostGroups(int OFF_Id, int TCG_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetTripCostGroups/", new CacheGetTripCostGroupsParameter() { OFF_Id = OFF_Id, TCG_Id = TCG_Id });
    }

    /// <summary>
    /// Trip statuses by a single TST_Id.
    /// </summary>
    public DataSet GetTripStatuses(int OFF_Id, int TST_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetTripStatuses/", new CacheGetTripStatusesParameter() { OFF_Id = OFF_Id, TST_Id = TST_Id });
    }

    /// <summary>
    /// Time failure reasons by a single TFR_Id.
    /// </summary>
    public DataSet GetTimeFailureReasons(int OFF_Id, int TFR_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetTimeFailureReasons/", new CacheGetTimeFailureReasonsParameter() { OFF_Id = OFF_Id, TFR_Id = TFR_Id });
    }

    /// <summary>
    /// Tariff collections by TCO_Id. GetTariffs below takes TCO_Ids as a list.
    /// </summary>
    public DataSet GetTariffCollections(int OFF_Id, int TCO_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetTariffCollections/", new CacheGetTariffCollectionsParameter() { OFF_Id = OFF_Id, TCO_Id = TCO_Id });
    }

    /// <summary>
    /// Terminal printing places, with HUB_Id as parent and TPP_Id as child. GetHubs takes HUB_Ids
    /// as a list.
    /// </summary>
    public DataSet GetTerminalPrintingPlaces(int OFF_Id, int HUB_Id, int TPP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetTerminalPrintingPlaces/", new CacheGetTerminalPrintingPlacesParameter() { OFF_Id = OFF_Id, HUB_Id = HUB_Id, TPP_Id = TPP_Id });
    }

    /// <summary>
    /// Rural districts by RDI_Ids, returned as ResultContainer items. Their zip codes use the
    /// single RDZ_Id below.
    /// </summary>
    public List<ResultContainer> GetRuralDistricts(int OFF_Id, List<int> RDI_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRuralDistricts/", new CacheGetRuralDistrictsParameter() { OFF_Id = OFF_Id, RDI_Ids = RDI_Ids });
    }

    /// <summary>
    /// Rural district zip codes by RDZ_Id, returned as a DataSet.
    /// </summary>
    public DataSet GetRuralDistrictZipCodes(int OFF_Id, int RDZ_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetRuralDistrictZipCodes/", new CacheGetRuralDistrictZipCodesParameter() { OFF_Id = OFF_Id, RDZ_Id = RDZ_Id });
    }

    /// <summary>
    /// Price zone zip codes by PZZ_Id.
    /// </summary>
    public DataSet GetPriceZoneZipCodes(int OFF_Id, int PZZ_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceZoneZipCodes/", new CacheGetPriceZoneZipCodesParameter() { OFF_Id = OFF_Id, PZZ_Id = PZZ_Id });
    }

    /// <summary>
    /// Geo zone zip codes by GZZ_Id, the same shape as the price zone form above.
    /// </summary>
    public DataSet GetGeoZoneZipCodes(int OFF_Id, int GZZ_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetGeoZoneZipCodes/", new CacheGetGeoZoneZipCodesParameter() { OFF_Id = OFF_Id, GZZ_Id = GZZ_Id });
    }

    /// <summary>
    /// Tariffs by two lists, TCO_Ids and TAR_Ids, returning ResultContainer items. Example: ([4],
    /// [20, 21]) sends one TCO_Id and two TAR_Ids in a single request.
    /// </summary>
    public List<ResultContainer> GetTariffs(int OFF_Id, List<int> TCO_Ids, List<int> TAR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetTariffs/", new CacheGetTariffsParameter() { OFF_Id = OFF_Id, TCO_Ids = TCO_Ids, TAR_Ids = TAR_Ids });
    }

    /// <summary>
    /// Tariff zone combinations by a single TZC_Id.
    /// </summary>
    public DataSet GetTariffZoneCombinations(int OFF_Id, int TZC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetTariffZoneCombinations/", new CacheGetTariffZoneCombinationsParameter() { OFF_Id = OFF_Id, TZC_Id = TZC_Id });
    }

    /// <summary>
    /// Order check settings by OCS_Id. The next lookup reuses OCS_Id as its parent.
    /// </summary>
    public DataSet GetOrderCheckSettings(int OFF_Id, int OCS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOrderCheckSettings/", new CacheGetOrderCheckSettingsParameter() { OFF_Id = OFF_Id, OCS_Id = OCS_Id });
    }

    /// <summary>
    /// Column control settings of an order check setting, with OCS_Id as parent and OCO_Id as
    /// child.
    /// </summary>
    public DataSet GetOrderCheckColumnControlSettings(int OFF_Id, int OCS_Id, int OCO_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOrderCheckColumnControlSettings/", new CacheGetOrderCheckColumnControlSettingsParameter() { OFF_Id = OFF_Id, OCS_Id = OCS_Id, OCO_Id = OCO_Id });
    }

    /// <summary>
    /// Distance summarisings by a single PDS_Id.
    /// </summary>
    public DataSet GetPriceDistanceSummarisings(int OFF_Id, int PDS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceDistanceSummarisings/", new CacheGetPriceDistanceSummarisingsParameter() { OFF_Id = OFF_Id, PDS_Id = PDS_Id });
    }

    /// <summary>
    /// Time summarisings by a single PTS_Id.
    /// </summary>
    public DataSet GetPriceTimeSummarisings(int OFF_Id, int PTS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceTimeSummarisings/", new CacheGetPriceTimeSummarisingsParameter() { OFF_Id = OFF_Id, PTS_Id = PTS_Id });
    }

    /// <summary>
    /// OCT_Id parent and OCA_Id child. GetOrderCombinationTypes takes OCT_Ids as a list on its own
    /// route.
    /// </summary>
    public DataSet GetOrderCheckAutoConsolidationColumnControlSettings(int OFF_Id, int OCT_Id, int OCA_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOrderCheckAutoConsolidationColumnControlSettings/", new CacheGetOrderCheckAutoConsolidationColumnControlSettingsParameter() { OFF_Id = OFF_Id, OCT_Id = OCT_Id, OCA_Id = OCA_Id });
    }

    /// <summary>
    /// Breaks of a working session, with WSE_Id as parent and WSB_Id as child.
    /// </summary>
    public DataSet GetWorkingSessionBreaks(int OFF_Id, int WSE_Id, int WSB_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetWorkingSessionBreaks/", new CacheGetWorkingSessionBreaksParameter() { OFF_Id = OFF_Id, WSE_Id = WSE_Id, WSB_Id = WSB_Id });
    }

    /// <summary>
    /// Working sessions by WSE_Id.
    /// </summary>
    public DataSet GetWorkingSessions(int OFF_Id, int WSE_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetWorkingSessions/", new CacheGetWorkingSessionsParameter() { OFF_Id = OFF_Id, WSE_Id = WSE_Id });
    }

    /// <summary>
    /// Invoice exports by IES_Ids, returned as ResultContainer items.
    /// </summary>
    public List<ResultContainer> GetInvoiceExports(int OFF_Id, List<int> IES_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceExports/", new CacheGetInvoiceExportsParameter() { OFF_Id = OFF_Id, IES_Ids = IES_Ids });
    }

    /// <summary>
    /// Invoice attachment methods by a single IAM_Id.
    /// </summary>
    public DataSet GetInvoiceAttachmentMethods(int OFF_Id, int IAM_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetInvoiceAttachmentMethods/", new CacheGetInvoiceAttachmentMethodsParameter() { OFF_Id = OFF_Id, IAM_Id = IAM_Id });
    }

    /// <summary>
    /// Schedule settings by SHS_Id, which GetScheduleColumnControlSettings reuses as its parent.
    /// </summary>
    public DataSet GetScheduleSettings(int OFF_Id, int SHS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetScheduleSettings/", new CacheGetScheduleSettingsParameter() { OFF_Id = OFF_Id, SHS_Id = SHS_Id });
    }

    /// <summary>
    /// Schedule column controls by SHC_Id.
    /// </summary>
    public DataSet GetScheduleColumnControls(int OFF_Id, int SHC_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetScheduleColumnControls/", new CacheGetScheduleColumnControlsParameter() { OFF_Id = OFF_Id, SHC_Id = SHC_Id });
    }

    /// <summary>
    /// Schedule column control settings, with SHS_Id as parent and SHO_Id as child.
    /// </summary>
    public DataSet GetScheduleColumnControlSettings(int OFF_Id, int SHS_Id, int SHO_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetScheduleColumnControlSettings/", new CacheGetScheduleColumnControlSettingsParameter() { OFF_Id = OFF_Id, SHS_Id = SHS_Id, SHO_Id = SHO_Id });
    }

    /// <summary>
    /// The only lookup keyed by free text: ZipCode and City strings go out beside COU_Id unchanged,
    /// with no trimming, case folding or null check in this method.
    /// </summary>
    public DataSet GetZonesForAddress(int OFF_Id, int COU_Id, string ZipCode, string City)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetZonesForAddress/", new CacheGetZonesForAddressParameter() { OFF_Id = OFF_Id, COU_Id = COU_Id, ZipCode = ZipCode, City = City });
    }

    /// <summary>
    /// Service types of a service time, with PST_Id as parent and STP_Id as child.
    /// </summary>
    public DataSet GetServiceTimeServiceTypes(int OFF_Id, int PST_Id, int STP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetServiceTimeServiceTypes/", new CacheGetServiceTimeServiceTypesParameter() { OFF_Id = OFF_Id, PST_Id = PST_Id, STP_Id = STP_Id });
    }

    /// <summary>
    /// Invoice reminder types by a single IRT_Id.
    /// </summary>
    public DataSet GetInvoiceReminderTypes(int OFF_Id, int IRT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetInvoiceReminderTypes/", new CacheGetInvoiceReminderTypesParameter() { OFF_Id = OFF_Id, IRT_Id = IRT_Id });
    }

    /// <summary>
    /// Delivery options per customer, by the CUS_Ids and CDO_Ids lists, with ResultContainer items
    /// back.
    /// </summary>
    public List<ResultContainer> GetCustomerDeliveryOptions(int OFF_Id, List<int> CUS_Ids, List<int> CDO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerDeliveryOptions/", new CacheGetCustomerDeliveryOptionsParameter() { OFF_Id = OFF_Id, CUS_Ids = CUS_Ids, CDO_Ids = CDO_Ids });
    }

    /// <summary>
    /// Member calculations by two lists, PCO_Ids and PCM_Ids, returned as a DataSet.
    /// </summary>
    public DataSet GetPriceCollectionMemberCalculations(int OFF_Id, List<int> PCO_Ids, List<int> PCM_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceCollectionMemberCalculations/", new CacheGetPriceCollectionMemberCalculationsParameter() { OFF_Id = OFF_Id, PCO_Ids = PCO_Ids, PCM_Ids = PCM_Ids });
    }

    /// <summary>
    /// Delivery option prices by a single DOP_Id.
    /// </summary>
    public DataSet GetDeliveryOptionPrices(int OFF_Id, int DOP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetDeliveryOptionPrices/", new CacheGetDeliveryOptionPricesParameter() { OFF_Id = OFF_Id, DOP_Id = DOP_Id });
    }

    /// <summary>
    /// Add-service prices by a single PAP_Id.
    /// </summary>
    public DataSet GetPriceAddServicePrices(int OFF_Id, int PAP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceAddServicePrices/", new CacheGetPriceAddServicePricesParameter() { OFF_Id = OFF_Id, PAP_Id = PAP_Id });
    }

    /// <summary>
    /// Price list service type products by a single PLP_Id.
    /// </summary>
    public DataSet GetPriceListServiceTypeProducts(int OFF_Id, int PLP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceListServiceTypeProducts/", new CacheGetPriceListServiceTypeProductsParameter() { OFF_Id = OFF_Id, PLP_Id = PLP_Id });
    }

    /// <summary>
    /// Weight dimensions by a single PWD_Id.
    /// </summary>
    public DataSet GetPriceWeightDimensions(int OFF_Id, int PWD_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceWeightDimensions/", new CacheGetPriceWeightDimensionsParameter() { OFF_Id = OFF_Id, PWD_Id = PWD_Id });
    }

    /// <summary>
    /// Calculation possibilities by a single PCP_Id.
    /// </summary>
    public DataSet GetPriceCalculationPossibilities(int OFF_Id, int PCP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetPriceCalculationPossibilities/", new CacheGetPriceCalculationPossibilitiesParameter() { OFF_Id = OFF_Id, PCP_Id = PCP_Id });
    }

    /// <summary>
    /// Chat groups by CHG_Id. The members lookup below takes CHG_Ids as a list.
    /// </summary>
    public DataSet GetChatGroups(int OFF_Id, int CHG_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetChatGroups/", new CacheGetChatGroupsParameter() { OFF_Id = OFF_Id, CHG_Id = CHG_Id });
    }

    /// <summary>
    /// Members by the CHG_Ids and CGM_Ids lists, with a DataSet back. Unlike the single CHG_Id
    /// above, several groups can be requested at once.
    /// </summary>
    public DataSet GetChatGroupMembers(int OFF_Id, List<int> CHG_Ids, List<int> CGM_Ids)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetChatGroupMembers/", new CacheGetChatGroupMembersParameter() { OFF_Id = OFF_Id, CHG_Ids = CHG_Ids, CGM_Ids = CGM_Ids });
    }

    /// <summary>
    /// Mobile device types by a single MOT_Id.
    /// </summary>
    public DataSet GetMobileDeviceTypes(int OFF_Id, int MOT_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetMobileDeviceTypes/", new CacheGetMobileDeviceTypesParameter() { OFF_Id = OFF_Id, MOT_Id = MOT_Id });
    }

    /// <summary>
    /// Mobile data settings by MSE_Id.
    /// </summary>
    public DataSet GetMobileDataSettings(int OFF_Id, int MSE_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetMobileDataSettings/", new CacheGetMobileDataSettingsParameter() { OFF_Id = OFF_Id, MSE_Id = MSE_Id });
    }

    /// <summary>
    /// Resource loans by a single RLO_Id.
    /// </summary>
    public DataSet GetResourceLoans(int OFF_Id, int RLO_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetResourceLoans/", new CacheGetResourceLoansParameter() { OFF_Id = OFF_Id, RLO_Id = RLO_Id });
    }

    /// <summary>
    /// Invoice periods by INP_Id.
    /// </summary>
    public DataSet GetInvoicePeriods(int OFF_Id, int INP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetInvoicePeriods/", new CacheGetInvoicePeriodsParameter() { OFF_Id = OFF_Id, INP_Id = INP_Id });
    }

    /// <summary>
    /// Supplier bill periods by SBP_Ids, returned as ResultContainer items.
    /// </summary>
    public List<ResultContainer> GetSupplierBillPeriods(int OFF_Id, List<int> SBP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSupplierBillPeriods/", new CacheGetSupplierBillPeriodsParameter() { OFF_Id = OFF_Id, SBP_Ids = SBP_Ids });
    }

    /// <summary>
    /// Converter file types by ECF_Id.
    /// </summary>
    public DataSet GetExternalDataConverterFileTypes(int OFF_Id, int ECF_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetExternalDataConverterFileTypes/", new CacheGetExternalDataConverterFileTypesParameter() { OFF_Id = OFF_Id, ECF_Id = ECF_Id });
    }

    /// <summary>
    /// Damage event reasons by DER_Id. GetDamageEvents takes DAE_Ids as a list on its own route.
    /// </summary>
    public DataSet GetDamageEventReasons(int OFF_Id, int DER_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetDamageEventReasons/", new CacheGetDamageEventReasonsParameter() { OFF_Id = OFF_Id, DER_Id = DER_Id });
    }

    /// <summary>
    /// Supplier bill summary exports by SSU_Id.
    /// </summary>
    public DataSet GetSupplierBillSummaryExports(int OFF_Id, int SSU_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetSupplierBillSummaryExports/", new CacheGetSupplierBillSummaryExportsParameter() { OFF_Id = OFF_Id, SSU_Id = SSU_Id });
    }

    /// <summary>
    /// Auto dispatch cost calculation methods by ACM_Id.
    /// </summary>
    public DataSet GetAutoDispatchCostCalculationMethods(int OFF_Id, int ACM_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetAutoDispatchCostCalculationMethods/", new CacheGetAutoDispatchCostCalculationMethodsParameter() { OFF_Id = OFF_Id, ACM_Id = ACM_Id });
    }

    /// <summary>
    /// One of only two lookups that send no OFF_Id: the parameter carries just DIA_Id, so the
    /// request cannot differ by the caller's OFF_Id.
    /// </summary>
    public DataSet GetDispatchInputActions(int DIA_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetDispatchInputActions/", new CacheGetDispatchInputActionsParameter() { DIA_Id = DIA_Id });
    }

    /// <summary>
    /// Customers by CUS_Ids. GetCompactCustomers further down takes the same list on another route.
    /// </summary>
    public List<ResultContainer> GetCustomers(int OFF_Id, List<int> CUS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomers/", new CacheGetCustomersParameter() { OFF_Id = OFF_Id, CUS_Ids = CUS_Ids });
    }

    /// <summary>
    /// Opening hours per customer, by the CUS_Ids and COH_Ids lists. The route string is a literal,
    /// so renaming the method does not rename the request.
    /// </summary>
    public List<ResultContainer> GetCustomerOpeningHourss(int OFF_Id, List<int> CUS_Ids, List<int> COH_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerOpeningHourss/", new CacheGetCustomerOpeningHourssParameter() { OFF_Id = OFF_Id, CUS_Ids = CUS_Ids, COH_Ids = COH_Ids });
    }

    /// <summary>
    /// Price list access per customer, by CUS_Ids and CPA_Ids.
    /// </summary>
    public List<ResultContainer> GetCustomerPriceListAccess(int OFF_Id, List<int> CUS_Ids, List<int> CPA_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerPriceListAccess/", new CacheGetCustomerPriceListAccessParameter() { OFF_Id = OFF_Id, CUS_Ids = CUS_Ids, CPA_Ids = CPA_Ids });
    }

    /// <summary>
    /// Customer projects by CUS_Ids and CPR_Ids.
    /// </summary>
    public List<ResultContainer> GetCustomerProjects(int OFF_Id, List<int> CUS_Ids, List<int> CPR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerProjects/", new CacheGetCustomerProjectsParameter() { OFF_Id = OFF_Id, CUS_Ids = CUS_Ids, CPR_Ids = CPR_Ids });
    }

    /// <summary>
    /// Customer references by CUS_Ids and CRE_Ids.
    /// </summary>
    public List<ResultContainer> GetCustomerReferences(int OFF_Id, List<int> CUS_Ids, List<int> CRE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerReferences/", new CacheGetCustomerReferencesParameter() { OFF_Id = OFF_Id, CUS_Ids = CUS_Ids, CRE_Ids = CRE_Ids });
    }

    /// <summary>
    /// Customer project numbers by CUS_Ids and CPN_Ids, on a route separate from
    /// GetCustomerProjects.
    /// </summary>
    public List<ResultContainer> GetCustomerProjectNumbers(int OFF_Id, List<int> CUS_Ids, List<int> CPN_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerProjectNumbers/", new CacheGetCustomerProjectNumbersParameter() { OFF_Id = OFF_Id, CUS_Ids = CUS_Ids, CPN_Ids = CPN_Ids });
    }

    /// <summary>
    /// Notification preferences per customer, by CUS_Ids and NOP_Ids.
    /// GetNotificationPreferenceSelections later takes NOP_Ids as its parent list.
    /// </summary>
    public List<ResultContainer> GetNotificationPreferences(int OFF_Id, List<int> CUS_Ids, List<int> NOP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetNotificationPreferences/", new CacheGetNotificationPreferencesParameter() { OFF_Id = OFF_Id, CUS_Ids = CUS_Ids, NOP_Ids = NOP_Ids });
    }

    /// <summary>
    /// Object schedules by OSC_Ids. The breaks lookup below reuses that list as its parent.
    /// </summary>
    public List<ResultContainer> GetObjectSchedules(int OFF_Id, List<int> OSC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetObjectSchedules/", new CacheGetObjectSchedulesParameter() { OFF_Id = OFF_Id, OSC_Ids = OSC_Ids });
    }

    /// <summary>
    /// Schedule breaks, with OSC_Ids as the parent list and OSB_Ids as the child list.
    /// </summary>
    public List<ResultContainer> GetObjectScheduleBreaks(int OFF_Id, List<int> OSC_Ids, List<int> OSB_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetObjectScheduleBreaks/", new CacheGetObjectScheduleBreaksParameter() { OFF_Id = OFF_Id, OSC_Ids = OSC_Ids, OSB_Ids = OSB_Ids });
    }

    /// <summary>
    /// Routes by ROU_Ids as ResultContainer items, while the route-child lookups above return
    /// DataSets.
    /// </summary>
    public List<ResultContainer> GetRoutes(int OFF_Id, List<int> ROU_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRoutes/", new CacheGetRoutesParameter() { OFF_Id = OFF_Id, ROU_Ids = ROU_Ids });
    }

    /// <summary>
    /// Vehicles by VHC_Ids, returned as ResultContainer items.
    /// </summary>
    public List<ResultContainer> GetVehicles(int OFF_Id, List<int> VHC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetVehicles/", new CacheGetVehiclesParameter() { OFF_Id = OFF_Id, VHC_Ids = VHC_Ids });
    }

    /// <summary>
    /// Employees by EMP_Ids. GetEmployeeProgressiveTaxes later takes EMP_Ids as its parent.
    /// </summary>
    public List<ResultContainer> GetEmployees(int OFF_Id, List<int> EMP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetEmployees/", new CacheGetEmployeesParameter() { OFF_Id = OFF_Id, EMP_Ids = EMP_Ids });
    }

    /// <summary>
    /// Subcontractors by SCO_Ids, returned as ResultContainer items.
    /// </summary>
    public List<ResultContainer> GetSubcontractors(int OFF_Id, List<int> SCO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSubcontractors/", new CacheGetSubcontractorsParameter() { OFF_Id = OFF_Id, SCO_Ids = SCO_Ids });
    }

    /// <summary>
    /// Hubs by HUB_Ids, returned as ResultContainer items.
    /// </summary>
    public List<ResultContainer> GetHubs(int OFF_Id, List<int> HUB_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetHubs/", new CacheGetHubsParameter() { OFF_Id = OFF_Id, HUB_Ids = HUB_Ids });
    }

    /// <summary>
    /// Containers by CON_Ids. Container types come from GetContainerTypes.
    /// </summary>
    public List<ResultContainer> GetContainers(int OFF_Id, List<int> CON_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetContainers/", new CacheGetContainersParameter() { OFF_Id = OFF_Id, CON_Ids = CON_Ids });
    }

    /// <summary>
    /// Invoice number orders by INU_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoiceNumberOrders(int OFF_Id, List<int> INU_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceNumberOrders/", new CacheGetInvoiceNumberOrdersParameter() { OFF_Id = OFF_Id, INU_Ids = INU_Ids });
    }

    /// <summary>
    /// Invoicing modes by IMO_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoicingModes(int OFF_Id, List<int> IMO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoicingModes/", new CacheGetInvoicingModesParameter() { OFF_Id = OFF_Id, IMO_Ids = IMO_Ids });
    }

    /// <summary>
    /// Proof of delivery time limits by PTL_Ids.
    /// </summary>
    public List<ResultContainer> GetProofOfDeliveryTimeLimits(int OFF_Id, List<int> PTL_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetProofOfDeliveryTimeLimits/", new CacheGetProofOfDeliveryTimeLimitsParameter() { OFF_Id = OFF_Id, PTL_Ids = PTL_Ids });
    }

    /// <summary>
    /// Master resource types by MRT_Ids.
    /// </summary>
    public List<ResultContainer> GetMasterResourceTypes(int OFF_Id, List<int> MRT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetMasterResourceTypes/", new CacheGetMasterResourceTypesParameter() { OFF_Id = OFF_Id, MRT_Ids = MRT_Ids });
    }

    /// <summary>
    /// OCR number types by OCR_Ids.
    /// </summary>
    public List<ResultContainer> GetOCRNumberTypes(int OFF_Id, List<int> OCR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetOCRNumberTypes/", new CacheGetOCRNumberTypesParameter() { OFF_Id = OFF_Id, OCR_Ids = OCR_Ids });
    }

    /// <summary>
    /// Address chain time settings by ACT_Ids.
    /// </summary>
    public List<ResultContainer> GetAddressChainTimeSettings(int OFF_Id, List<int> ACT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetAddressChainTimeSettings/", new CacheGetAddressChainTimeSettingsParameter() { OFF_Id = OFF_Id, ACT_Ids = ACT_Ids });
    }

    /// <summary>
    /// Commission accounting types by CAC_Ids.
    /// </summary>
    public List<ResultContainer> GetCommissionAccountingTypes(int OFF_Id, List<int> CAC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCommissionAccountingTypes/", new CacheGetCommissionAccountingTypesParameter() { OFF_Id = OFF_Id, CAC_Ids = CAC_Ids });
    }

    /// <summary>
    /// Active devices by ACD_Ids.
    /// </summary>
    public List<ResultContainer> GetActiveDevices(int OFF_Id, List<int> ACD_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetActiveDevices/", new CacheGetActiveDevicesParameter() { OFF_Id = OFF_Id, ACD_Ids = ACD_Ids });
    }

    /// <summary>
    /// Order settings by OSE_Ids. The order tab lookups above each take a single OSE_Id.
    /// </summary>
    public List<ResultContainer> GetOrderSettings(int OFF_Id, List<int> OSE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetOrderSettings/", new CacheGetOrderSettingsParameter() { OFF_Id = OFF_Id, OSE_Ids = OSE_Ids });
    }

    /// <summary>
    /// Form controls by FOR_Ids and FOC_Ids. The forms themselves come from GetForms.
    /// </summary>
    public List<ResultContainer> GetFormControls(int OFF_Id, List<int> FOR_Ids, List<int> FOC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFormControls/", new CacheGetFormControlsParameter() { OFF_Id = OFF_Id, FOR_Ids = FOR_Ids, FOC_Ids = FOC_Ids });
    }

    /// <summary>
    /// Order tab items by ORT_Ids.
    /// </summary>
    public List<ResultContainer> GetOrderTabItems(int OFF_Id, List<int> ORT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetOrderTabItems/", new CacheGetOrderTabItemsParameter() { OFF_Id = OFF_Id, ORT_Ids = ORT_Ids });
    }

    /// <summary>
    /// Pod settings by POS_Ids.
    /// </summary>
    public List<ResultContainer> GetPodSettings(int OFF_Id, List<int> POS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPodSettings/", new CacheGetPodSettingsParameter() { OFF_Id = OFF_Id, POS_Ids = POS_Ids });
    }

    /// <summary>
    /// Bill addition imports by BAI_Ids.
    /// </summary>
    public List<ResultContainer> GetBillAdditionImports(int OFF_Id, List<int> BAI_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetBillAdditionImports/", new CacheGetBillAdditionImportsParameter() { OFF_Id = OFF_Id, BAI_Ids = BAI_Ids });
    }

    /// <summary>
    /// Bill addition import formats by BAF_Ids.
    /// </summary>
    public List<ResultContainer> GetBillAdditionImportFormats(int OFF_Id, List<int> BAF_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetBillAdditionImportFormats/", new CacheGetBillAdditionImportFormatsParameter() { OFF_Id = OFF_Id, BAF_Ids = BAF_Ids });
    }

    /// <summary>
    /// Pod column controls by PDC_Ids.
    /// </summary>
    public List<ResultContainer> GetPodColumnControls(int OFF_Id, List<int> PDC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPodColumnControls/", new CacheGetPodColumnControlsParameter() { OFF_Id = OFF_Id, PDC_Ids = PDC_Ids });
    }

    /// <summary>
    /// Reports by REP_Ids.
    /// </summary>
    public List<ResultContainer> GetReports(int OFF_Id, List<int> REP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetReports/", new CacheGetReportsParameter() { OFF_Id = OFF_Id, REP_Ids = REP_Ids });
    }

    /// <summary>
    /// Price item settings by PIS_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceItemSettings(int OFF_Id, List<int> PIS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceItemSettings/", new CacheGetPriceItemSettingsParameter() { OFF_Id = OFF_Id, PIS_Ids = PIS_Ids });
    }

    /// <summary>
    /// Price item column controls by PIC_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceItemColumnControls(int OFF_Id, List<int> PIC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceItemColumnControls/", new CacheGetPriceItemColumnControlsParameter() { OFF_Id = OFF_Id, PIC_Ids = PIC_Ids });
    }

    /// <summary>
    /// Package settings by PGS_Ids. GetPackageColumnControlsOld above takes a single PGS_Id.
    /// </summary>
    public List<ResultContainer> GetPackageSettings(int OFF_Id, List<int> PGS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPackageSettings/", new CacheGetPackageSettingsParameter() { OFF_Id = OFF_Id, PGS_Ids = PGS_Ids });
    }

    /// <summary>
    /// Dangerous goods settings by DGS_Ids.
    /// </summary>
    public List<ResultContainer> GetDangerousGoodsSettings(int OFF_Id, List<int> DGS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDangerousGoodsSettings/", new CacheGetDangerousGoodsSettingsParameter() { OFF_Id = OFF_Id, DGS_Ids = DGS_Ids });
    }

    /// <summary>
    /// Dangerous goods column controls by DCC_Ids.
    /// </summary>
    public List<ResultContainer> GetDangerousGoodsColumnControls(int OFF_Id, List<int> DCC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDangerousGoodsColumnControls/", new CacheGetDangerousGoodsColumnControlsParameter() { OFF_Id = OFF_Id, DCC_Ids = DCC_Ids });
    }

    /// <summary>
    /// Regions by REG_Ids.
    /// </summary>
    public List<ResultContainer> GetRegions(int OFF_Id, List<int> REG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRegions/", new CacheGetRegionsParameter() { OFF_Id = OFF_Id, REG_Ids = REG_Ids });
    }

    /// <summary>
    /// Price service types by PST_Ids, returned as ResultContainer items.
    /// </summary>
    public List<ResultContainer> GetPriceServiceTypes(int OFF_Id, List<int> PST_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceServiceTypes/", new CacheGetPriceServiceTypesParameter() { OFF_Id = OFF_Id, PST_Ids = PST_Ids });
    }

    /// <summary>
    /// Takes the same PST_Ids list as GetPriceServiceTypes, but with its own parameter class and
    /// its own route, /Cache/GetOrderServiceTypes/; only those two tell the requests apart.
    /// </summary>
    public List<ResultContainer> GetOrderServiceTypes(int OFF_Id, List<int> PST_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetOrderServiceTypes/", new CacheGetOrderServiceTypesParameter() { OFF_Id = OFF_Id, PST_Ids = PST_Ids });
    }

    /// <summary>
    /// Application users by USR_Ids.
    /// </summary>
    public List<ResultContainer> GetApplicationUsers(int OFF_Id, List<int> USR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetApplicationUsers/", new CacheGetApplicationUsersParameter() { OFF_Id = OFF_Id, USR_Ids = USR_Ids });
    }

    /// <summary>
    /// Trails by TRA_Ids.
    /// </summary>
    public List<ResultContainer> GetTrails(int OFF_Id, List<int> TRA_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetTrails/", new CacheGetTrailsParameter() { OFF_Id = OFF_Id, TRA_Ids = TRA_Ids });
    }

    /// <summary>
    /// Payers by PAY_Ids.
    /// </summary>
    public List<ResultContainer> GetPayers(int OFF_Id, List<int> PAY_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPayers/", new CacheGetPayersParameter() { OFF_Id = OFF_Id, PAY_Ids = PAY_Ids });
    }

    /// <summary>
    /// Delivery options by DEO_Ids.
    /// </summary>
    public List<ResultContainer> GetDeliveryOptions(int OFF_Id, List<int> DEO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDeliveryOptions/", new CacheGetDeliveryOptionsParameter() { OFF_Id = OFF_Id, DEO_Ids = DEO_Ids });
    }

    /// <summary>
    /// Query sets by QUS_Ids. Their queries, by single ids, come from GetQuerySetQueries.
    /// </summary>
    public List<ResultContainer> GetQuerySets(int OFF_Id, List<int> QUS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetQuerySets/", new CacheGetQuerySetsParameter() { OFF_Id = OFF_Id, QUS_Ids = QUS_Ids });
    }

    /// <summary>
    /// Queries by QUE_Ids.
    /// </summary>
    public List<ResultContainer> GetQueries(int OFF_Id, List<int> QUE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetQueries/", new CacheGetQueriesParameter() { OFF_Id = OFF_Id, QUE_Ids = QUE_Ids });
    }

    /// <summary>
    /// Damage reasons by DAR_Ids.
    /// </summary>
    public List<ResultContainer> GetDamageReasons(int OFF_Id, List<int> DAR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDamageReasons/", new CacheGetDamageReasonsParameter() { OFF_Id = OFF_Id, DAR_Ids = DAR_Ids });
    }

    /// <summary>
    /// Damage type events by DTE_Ids.
    /// </summary>
    public List<ResultContainer> GetDamageTypeEvents(int OFF_Id, List<int> DTE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDamageTypeEvents/", new CacheGetDamageTypeEventsParameter() { OFF_Id = OFF_Id, DTE_Ids = DTE_Ids });
    }

    /// <summary>
    /// Damage events by DAE_Ids.
    /// </summary>
    public List<ResultContainer> GetDamageEvents(int OFF_Id, List<int> DAE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDamageEvents/", new CacheGetDamageEventsParameter() { OFF_Id = OFF_Id, DAE_Ids = DAE_Ids });
    }

    /// <summary>
    /// Damage types by DAT_Ids.
    /// </summary>
    public List<ResultContainer> GetDamageTypes(int OFF_Id, List<int> DAT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDamageTypes/", new CacheGetDamageTypesParameter() { OFF_Id = OFF_Id, DAT_Ids = DAT_Ids });
    }

    /// <summary>
    /// Keyed by HOL_Ids; route and parameter class use this exact method name.
    /// </summary>
    public List<ResultContainer> GetHolidaies(int OFF_Id, List<int> HOL_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetHolidaies/", new CacheGetHolidaiesParameter() { OFF_Id = OFF_Id, HOL_Ids = HOL_Ids });
    }

    /// <summary>
    /// GIS providers by GIP_Ids.
    /// </summary>
    public List<ResultContainer> GetGISProviders(int OFF_Id, List<int> GIP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetGISProviders/", new CacheGetGISProvidersParameter() { OFF_Id = OFF_Id, GIP_Ids = GIP_Ids });
    }

    /// <summary>
    /// Route groups by ROG_Ids.
    /// </summary>
    public List<ResultContainer> GetRouteGroups(int OFF_Id, List<int> ROG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRouteGroups/", new CacheGetRouteGroupsParameter() { OFF_Id = OFF_Id, ROG_Ids = ROG_Ids });
    }

    /// <summary>
    /// Price vehicle types by PVT_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceVehicleTypes(int OFF_Id, List<int> PVT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceVehicleTypes/", new CacheGetPriceVehicleTypesParameter() { OFF_Id = OFF_Id, PVT_Ids = PVT_Ids });
    }

    /// <summary>
    /// Countries by COU_Ids.
    /// </summary>
    public List<ResultContainer> GetCountries(int OFF_Id, List<int> COU_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCountries/", new CacheGetCountriesParameter() { OFF_Id = OFF_Id, COU_Ids = COU_Ids });
    }

    /// <summary>
    /// Service lists by SEL_Ids.
    /// </summary>
    public List<ResultContainer> GetServiceLists(int OFF_Id, List<int> SEL_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetServiceLists/", new CacheGetServiceListsParameter() { OFF_Id = OFF_Id, SEL_Ids = SEL_Ids });
    }

    /// <summary>
    /// Price lists by PLI_Ids. PLI_Ids also act as the parent list in
    /// GetPriceCollectionCalculations and GetPriceListServiceTypes.
    /// </summary>
    public List<ResultContainer> GetPriceLists(int OFF_Id, List<int> PLI_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceLists/", new CacheGetPriceListsParameter() { OFF_Id = OFF_Id, PLI_Ids = PLI_Ids });
    }

    /// <summary>
    /// Proof of delivery types by POT_Ids. GetPodTypeSpawnTypes takes POT_Ids as its parent list.
    /// </summary>
    public List<ResultContainer> GetProofOfDeliveryTypes(int OFF_Id, List<int> POT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetProofOfDeliveryTypes/", new CacheGetProofOfDeliveryTypesParameter() { OFF_Id = OFF_Id, POT_Ids = POT_Ids });
    }

    /// <summary>
    /// Calculations by the PLI_Ids and PCC_Ids lists. Sub-items for a single PCC_Id come from
    /// GetPriceCollectionCalculationSubItems.
    /// </summary>
    public List<ResultContainer> GetPriceCollectionCalculations(int OFF_Id, List<int> PLI_Ids, List<int> PCC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceCollectionCalculations/", new CacheGetPriceCollectionCalculationsParameter() { OFF_Id = OFF_Id, PLI_Ids = PLI_Ids, PCC_Ids = PCC_Ids });
    }

    /// <summary>
    /// Currencies by CUR_Ids.
    /// </summary>
    public List<ResultContainer> GetCurrencies(int OFF_Id, List<int> CUR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCurrencies/", new CacheGetCurrenciesParameter() { OFF_Id = OFF_Id, CUR_Ids = CUR_Ids });
    }

    /// <summary>
    /// Price zones by the PZC_Ids and PZO_Ids lists.
    /// </summary>
    public List<ResultContainer> GetPriceZones(int OFF_Id, List<int> PZC_Ids, List<int> PZO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceZones/", new CacheGetPriceZonesParameter() { OFF_Id = OFF_Id, PZC_Ids = PZC_Ids, PZO_Ids = PZO_Ids });
    }

    /// <summary>
    /// Keyed by DIS_Ids, with the route spelled exactly as the method name.
    /// </summary>
    public List<ResultContainer> GetDeliveryInvoiceStatuss(int OFF_Id, List<int> DIS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDeliveryInvoiceStatuss/", new CacheGetDeliveryInvoiceStatussParameter() { OFF_Id = OFF_Id, DIS_Ids = DIS_Ids });
    }

    /// <summary>
    /// Delivery create types by DCT_Ids.
    /// </summary>
    public List<ResultContainer> GetDeliveryCreateTypes(int OFF_Id, List<int> DCT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDeliveryCreateTypes/", new CacheGetDeliveryCreateTypesParameter() { OFF_Id = OFF_Id, DCT_Ids = DCT_Ids });
    }

    /// <summary>
    /// Capacity types by CAT_Ids.
    /// </summary>
    public List<ResultContainer> GetCapacityTypes(int OFF_Id, List<int> CAT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCapacityTypes/", new CacheGetCapacityTypesParameter() { OFF_Id = OFF_Id, CAT_Ids = CAT_Ids });
    }

    /// <summary>
    /// Loose item types by LIT_Ids.
    /// </summary>
    public List<ResultContainer> GetLooseItemTypes(int OFF_Id, List<int> LIT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetLooseItemTypes/", new CacheGetLooseItemTypesParameter() { OFF_Id = OFF_Id, LIT_Ids = LIT_Ids });
    }

    /// <summary>
    /// Bank accounts by BAA_Ids. Banks come from GetBanks.
    /// </summary>
    public List<ResultContainer> GetBankAccounts(int OFF_Id, List<int> BAA_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetBankAccounts/", new CacheGetBankAccountsParameter() { OFF_Id = OFF_Id, BAA_Ids = BAA_Ids });
    }

    /// <summary>
    /// Tax rates by TAX_Ids.
    /// </summary>
    public List<ResultContainer> GetTaxRates(int OFF_Id, List<int> TAX_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetTaxRates/", new CacheGetTaxRatesParameter() { OFF_Id = OFF_Id, TAX_Ids = TAX_Ids });
    }

    /// <summary>
    /// Correction comment types by CCT_Ids.
    /// </summary>
    public List<ResultContainer> GetCorrectionCommentTypes(int OFF_Id, List<int> CCT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCorrectionCommentTypes/", new CacheGetCorrectionCommentTypesParameter() { OFF_Id = OFF_Id, CCT_Ids = CCT_Ids });
    }

    /// <summary>
    /// Products by PRO_Ids.
    /// </summary>
    public List<ResultContainer> GetProducts(int OFF_Id, List<int> PRO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetProducts/", new CacheGetProductsParameter() { OFF_Id = OFF_Id, PRO_Ids = PRO_Ids });
    }

    /// <summary>
    /// Geo zones by GZC_Ids and GZO_Ids, mirroring GetPriceZones.
    /// </summary>
    public List<ResultContainer> GetGeoZones(int OFF_Id, List<int> GZC_Ids, List<int> GZO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetGeoZones/", new CacheGetGeoZonesParameter() { OFF_Id = OFF_Id, GZC_Ids = GZC_Ids, GZO_Ids = GZO_Ids });
    }

    /// <summary>
    /// Price collections by the PLT_Ids and PCO_Ids lists.
    /// </summary>
    public List<ResultContainer> GetPriceCollections(int OFF_Id, List<int> PLT_Ids, List<int> PCO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceCollections/", new CacheGetPriceCollectionsParameter() { OFF_Id = OFF_Id, PLT_Ids = PLT_Ids, PCO_Ids = PCO_Ids });
    }

    /// <summary>
    /// Order combination types by OCT_Ids.
    /// </summary>
    public List<ResultContainer> GetOrderCombinationTypes(int OFF_Id, List<int> OCT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetOrderCombinationTypes/", new CacheGetOrderCombinationTypesParameter() { OFF_Id = OFF_Id, OCT_Ids = OCT_Ids });
    }

    /// <summary>
    /// Links between price and geo zones, by GZO_Ids and PZG_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceZoneGeoZones(int OFF_Id, List<int> GZO_Ids, List<int> PZG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceZoneGeoZones/", new CacheGetPriceZoneGeoZonesParameter() { OFF_Id = OFF_Id, GZO_Ids = GZO_Ids, PZG_Ids = PZG_Ids });
    }

    /// <summary>
    /// Price list service types by PLI_Ids and PLT_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceListServiceTypes(int OFF_Id, List<int> PLI_Ids, List<int> PLT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceListServiceTypes/", new CacheGetPriceListServiceTypesParameter() { OFF_Id = OFF_Id, PLI_Ids = PLI_Ids, PLT_Ids = PLT_Ids });
    }

    /// <summary>
    /// File storage file types by FFT_Ids. GetFileStorageTypes uses FTT_Ids instead.
    /// </summary>
    public List<ResultContainer> GetFileStorageFileTypes(int OFF_Id, List<int> FFT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFileStorageFileTypes/", new CacheGetFileStorageFileTypesParameter() { OFF_Id = OFF_Id, FFT_Ids = FFT_Ids });
    }

    /// <summary>
    /// Report objects by ROB_Ids.
    /// </summary>
    public List<ResultContainer> GetReportObjects(int OFF_Id, List<int> ROB_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetReportObjects/", new CacheGetReportObjectsParameter() { OFF_Id = OFF_Id, ROB_Ids = ROB_Ids });
    }

    /// <summary>
    /// Keyed by DMS_Ids, with the route spelled exactly as the method name.
    /// </summary>
    public List<ResultContainer> GetDriverMessageStatuss(int OFF_Id, List<int> DMS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDriverMessageStatuss/", new CacheGetDriverMessageStatussParameter() { OFF_Id = OFF_Id, DMS_Ids = DMS_Ids });
    }

    /// <summary>
    /// Add-service types by PAT_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceAddServiceTypes(int OFF_Id, List<int> PAT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceAddServiceTypes/", new CacheGetPriceAddServiceTypesParameter() { OFF_Id = OFF_Id, PAT_Ids = PAT_Ids });
    }

    /// <summary>
    /// Shipment sync statuses by SSS_Ids.
    /// </summary>
    public List<ResultContainer> GetShipmentSyncStatuss(int OFF_Id, List<int> SSS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetShipmentSyncStatuss/", new CacheGetShipmentSyncStatussParameter() { OFF_Id = OFF_Id, SSS_Ids = SSS_Ids });
    }

    /// <summary>
    /// Shipment types by STY_Ids.
    /// </summary>
    public List<ResultContainer> GetShipmentTypes(int OFF_Id, List<int> STY_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetShipmentTypes/", new CacheGetShipmentTypesParameter() { OFF_Id = OFF_Id, STY_Ids = STY_Ids });
    }

    /// <summary>
    /// Keyed by STS_Ids on /Cache/GetStatuss/.
    /// </summary>
    public List<ResultContainer> GetStatuss(int OFF_Id, List<int> STS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetStatuss/", new CacheGetStatussParameter() { OFF_Id = OFF_Id, STS_Ids = STS_Ids });
    }

    /// <summary>
    /// Vehicle types by VHT_Ids. The single-VHT_Id child lookups are above.
    /// </summary>
    public List<ResultContainer> GetVehicleTypes(int OFF_Id, List<int> VHT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetVehicleTypes/", new CacheGetVehicleTypesParameter() { OFF_Id = OFF_Id, VHT_Ids = VHT_Ids });
    }

    /// <summary>
    /// Zone direction codes by ZDC_Ids.
    /// </summary>
    public List<ResultContainer> GetZoneDirectionCodes(int OFF_Id, List<int> ZDC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetZoneDirectionCodes/", new CacheGetZoneDirectionCodesParameter() { OFF_Id = OFF_Id, ZDC_Ids = ZDC_Ids });
    }

    /// <summary>
    /// Geo zone collections by GZC_Ids.
    /// </summary>
    public List<ResultContainer> GetGeoZoneCollections(int OFF_Id, List<int> GZC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetGeoZoneCollections/", new CacheGetGeoZoneCollectionsParameter() { OFF_Id = OFF_Id, GZC_Ids = GZC_Ids });
    }

    /// <summary>
    /// Price zone collections by PZC_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceZoneCollections(int OFF_Id, List<int> PZC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceZoneCollections/", new CacheGetPriceZoneCollectionsParameter() { OFF_Id = OFF_Id, PZC_Ids = PZC_Ids });
    }

    /// <summary>
    /// State window settings by SWG_Ids.
    /// </summary>
    public List<ResultContainer> GetStateWindowSettingss(int OFF_Id, List<int> SWG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetStateWindowSettingss/", new CacheGetStateWindowSettingssParameter() { OFF_Id = OFF_Id, SWG_Ids = SWG_Ids });
    }

    /// <summary>
    /// State window filters by SFI_Ids.
    /// </summary>
    public List<ResultContainer> GetStateWindowFilters(int OFF_Id, List<int> SFI_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetStateWindowFilters/", new CacheGetStateWindowFiltersParameter() { OFF_Id = OFF_Id, SFI_Ids = SFI_Ids });
    }

    /// <summary>
    /// State window columns by SWC_Ids.
    /// </summary>
    public List<ResultContainer> GetStateWindowColumns(int OFF_Id, List<int> SWC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetStateWindowColumns/", new CacheGetStateWindowColumnsParameter() { OFF_Id = OFF_Id, SWC_Ids = SWC_Ids });
    }

    /// <summary>
    /// Address position accuracies by APA_Ids.
    /// </summary>
    public List<ResultContainer> GetAddressPositionAccuracies(int OFF_Id, List<int> APA_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetAddressPositionAccuracies/", new CacheGetAddressPositionAccuraciesParameter() { OFF_Id = OFF_Id, APA_Ids = APA_Ids });
    }

    /// <summary>
    /// Delivery life cycles by DLC_Ids. The next lookup nests under them.
    /// </summary>
    public List<ResultContainer> GetDeliveryLifeCycles(int OFF_Id, List<int> DLC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDeliveryLifeCycles/", new CacheGetDeliveryLifeCyclesParameter() { OFF_Id = OFF_Id, DLC_Ids = DLC_Ids });
    }

    /// <summary>
    /// Status informations, with DLC_Ids as the parent list and DSI_Ids as the child list.
    /// </summary>
    public List<ResultContainer> GetDeliveryStatusInformations(int OFF_Id, List<int> DLC_Ids, List<int> DSI_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetDeliveryStatusInformations/", new CacheGetDeliveryStatusInformationsParameter() { OFF_Id = OFF_Id, DLC_Ids = DLC_Ids, DSI_Ids = DSI_Ids });
    }

    /// <summary>
    /// External data transfers by EDT_Ids.
    /// </summary>
    public List<ResultContainer> GetExternalDataTransfers(int OFF_Id, List<int> EDT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetExternalDataTransfers/", new CacheGetExternalDataTransfersParameter() { OFF_Id = OFF_Id, EDT_Ids = EDT_Ids });
    }

    /// <summary>
    /// User office settings by USR_Ids and UOS_Ids.
    /// </summary>
    public List<ResultContainer> GetUserOfficeSettings(int OFF_Id, List<int> USR_Ids, List<int> UOS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetUserOfficeSettings/", new CacheGetUserOfficeSettingsParameter() { OFF_Id = OFF_Id, USR_Ids = USR_Ids, UOS_Ids = UOS_Ids });
    }

    /// <summary>
    /// First of five parallel lookups that differ only in the digit of the route and key, EU1_Ids
    /// through EU5_Ids; a request for one level never touches another.
    /// </summary>
    public List<ResultContainer> GetEconomicUnit1s(int OFF_Id, List<int> EU1_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetEconomicUnit1s/", new CacheGetEconomicUnit1sParameter() { OFF_Id = OFF_Id, EU1_Ids = EU1_Ids });
    }

    public List<ResultContainer> GetEconomicUnit2s(int OFF_Id, List<int> EU2_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetEconomicUnit2s/", new CacheGetEconomicUnit2sParameter() { OFF_Id = OFF_Id, EU2_Ids = EU2_Ids });
    }

    public List<ResultContainer> GetEconomicUnit3s(int OFF_Id, List<int> EU3_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetEconomicUnit3s/", new CacheGetEconomicUnit3sParameter() { OFF_Id = OFF_Id, EU3_Ids = EU3_Ids });
    }

    public List<ResultContainer> GetEconomicUnit4s(int OFF_Id, List<int> EU4_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetEconomicUnit4s/", new CacheGetEconomicUnit4sParameter() { OFF_Id = OFF_Id, EU4_Ids = EU4_Ids });
    }

    public List<ResultContainer> GetEconomicUnit5s(int OFF_Id, List<int> EU5_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetEconomicUnit5s/", new CacheGetEconomicUnit5sParameter() { OFF_Id = OFF_Id, EU5_Ids = EU5_Ids });
    }

    /// <summary>
    /// Forms by FOR_Ids.
    /// </summary>
    public List<ResultContainer> GetForms(int OFF_Id, List<int> FOR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetForms/", new CacheGetFormsParameter() { OFF_Id = OFF_Id, FOR_Ids = FOR_Ids });
    }

    /// <summary>
    /// Banks by BAN_Ids.
    /// </summary>
    public List<ResultContainer> GetBanks(int OFF_Id, List<int> BAN_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetBanks/", new CacheGetBanksParameter() { OFF_Id = OFF_Id, BAN_Ids = BAN_Ids });
    }

    /// <summary>
    /// Customer categories by CUC_Ids.
    /// </summary>
    public List<ResultContainer> GetCustomerCategories(int OFF_Id, List<int> CUC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerCategories/", new CacheGetCustomerCategoriesParameter() { OFF_Id = OFF_Id, CUC_Ids = CUC_Ids });
    }

    /// <summary>
    /// Inter-company codes by ICC_Ids.
    /// </summary>
    public List<ResultContainer> GetInterCompanyCodes(int OFF_Id, List<int> ICC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInterCompanyCodes/", new CacheGetInterCompanyCodesParameter() { OFF_Id = OFF_Id, ICC_Ids = ICC_Ids });
    }

    /// <summary>
    /// Message groups by MEG_Ids.
    /// </summary>
    public List<ResultContainer> GetMessageGroups(int OFF_Id, List<int> MEG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetMessageGroups/", new CacheGetMessageGroupsParameter() { OFF_Id = OFF_Id, MEG_Ids = MEG_Ids });
    }

    /// <summary>
    /// Customer cost pools by CCP_Ids.
    /// </summary>
    public List<ResultContainer> GetCustomerCostPools(int OFF_Id, List<int> CCP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerCostPools/", new CacheGetCustomerCostPoolsParameter() { OFF_Id = OFF_Id, CCP_Ids = CCP_Ids });
    }

    /// <summary>
    /// Customer statistical groups by CSG_Ids.
    /// </summary>
    public List<ResultContainer> GetCustomerStatisticalGroups(int OFF_Id, List<int> CSG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerStatisticalGroups/", new CacheGetCustomerStatisticalGroupsParameter() { OFF_Id = OFF_Id, CSG_Ids = CSG_Ids });
    }

    /// <summary>
    /// Weight calculations by WCA_Ids.
    /// </summary>
    public List<ResultContainer> GetWeightCalculations(int OFF_Id, List<int> WCA_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetWeightCalculations/", new CacheGetWeightCalculationsParameter() { OFF_Id = OFF_Id, WCA_Ids = WCA_Ids });
    }

    /// <summary>
    /// Service time groups by STG_Ids. GetPriceServiceTimes above takes a single STG_Id.
    /// </summary>
    public List<ResultContainer> GetServiceTimeGroups(int OFF_Id, List<int> STG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetServiceTimeGroups/", new CacheGetServiceTimeGroupsParameter() { OFF_Id = OFF_Id, STG_Ids = STG_Ids });
    }

    /// <summary>
    /// Package id calculations by PCA_Ids.
    /// </summary>
    public List<ResultContainer> GetPackageIdCalculations(int OFF_Id, List<int> PCA_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPackageIdCalculations/", new CacheGetPackageIdCalculationsParameter() { OFF_Id = OFF_Id, PCA_Ids = PCA_Ids });
    }

    /// <summary>
    /// Package id extensions by PIE_Ids.
    /// </summary>
    public List<ResultContainer> GetPackageIdExtensions(int OFF_Id, List<int> PIE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPackageIdExtensions/", new CacheGetPackageIdExtensionsParameter() { OFF_Id = OFF_Id, PIE_Ids = PIE_Ids });
    }

    /// <summary>
    /// Fuel extra groups by FEG_Ids, the list form of the group key used by GetFuelExtraRates.
    /// </summary>
    public List<ResultContainer> GetFuelExtraGroups(int OFF_Id, List<int> FEG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFuelExtraGroups/", new CacheGetFuelExtraGroupsParameter() { OFF_Id = OFF_Id, FEG_Ids = FEG_Ids });
    }

    /// <summary>
    /// Currency extra groups by CEG_Ids, the list form of the group key used by
    /// GetCurrencyExtraRates.
    /// </summary>
    public List<ResultContainer> GetCurrencyExtraGroups(int OFF_Id, List<int> CEG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCurrencyExtraGroups/", new CacheGetCurrencyExtraGroupsParameter() { OFF_Id = OFF_Id, CEG_Ids = CEG_Ids });
    }

    /// <summary>
    /// Route types by ROT_Ids.
    /// </summary>
    public List<ResultContainer> GetRouteTypes(int OFF_Id, List<int> ROT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRouteTypes/", new CacheGetRouteTypesParameter() { OFF_Id = OFF_Id, ROT_Ids = ROT_Ids });
    }

    /// <summary>
    /// Invoice admin fee groups by IAG_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoiceAdminFeeGroups(int OFF_Id, List<int> IAG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceAdminFeeGroups/", new CacheGetInvoiceAdminFeeGroupsParameter() { OFF_Id = OFF_Id, IAG_Ids = IAG_Ids });
    }

    /// <summary>
    /// Invoice payment conditions by IPC_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoicePaymentConditions(int OFF_Id, List<int> IPC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoicePaymentConditions/", new CacheGetInvoicePaymentConditionsParameter() { OFF_Id = OFF_Id, IPC_Ids = IPC_Ids });
    }

    /// <summary>
    /// Invoice interest rates by IIR_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoiceInterestRates(int OFF_Id, List<int> IIR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceInterestRates/", new CacheGetInvoiceInterestRatesParameter() { OFF_Id = OFF_Id, IIR_Ids = IIR_Ids });
    }

    /// <summary>
    /// Customer invoice intervals by CII_Ids.
    /// </summary>
    public List<ResultContainer> GetCustomerInvoiceIntervals(int OFF_Id, List<int> CII_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerInvoiceIntervals/", new CacheGetCustomerInvoiceIntervalsParameter() { OFF_Id = OFF_Id, CII_Ids = CII_Ids });
    }

    /// <summary>
    /// Invoice template schemes by ITS_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoiceTemplateSchemes(int OFF_Id, List<int> ITS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceTemplateSchemes/", new CacheGetInvoiceTemplateSchemesParameter() { OFF_Id = OFF_Id, ITS_Ids = ITS_Ids });
    }

    /// <summary>
    /// Invoice types by INT_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoiceTypes(int OFF_Id, List<int> INT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceTypes/", new CacheGetInvoiceTypesParameter() { OFF_Id = OFF_Id, INT_Ids = INT_Ids });
    }

    /// <summary>
    /// Invoice export collection settings by ICS_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoiceExportCollectionSettings(int OFF_Id, List<int> ICS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceExportCollectionSettings/", new CacheGetInvoiceExportCollectionSettingsParameter() { OFF_Id = OFF_Id, ICS_Ids = ICS_Ids });
    }

    /// <summary>
    /// Suppliers by SUP_Ids.
    /// </summary>
    public List<ResultContainer> GetSuppliers(int OFF_Id, List<int> SUP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSuppliers/", new CacheGetSuppliersParameter() { OFF_Id = OFF_Id, SUP_Ids = SUP_Ids });
    }

    /// <summary>
    /// Takes the same CUS_Ids list as GetCustomers but goes to its own route with its own parameter
    /// class.
    /// </summary>
    public List<ResultContainer> GetCompactCustomers(int OFF_Id, List<int> CUS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCompactCustomers/", new CacheGetCompactCustomersParameter() { OFF_Id = OFF_Id, CUS_Ids = CUS_Ids });
    }

    /// <summary>
    /// Accounts receivable groups by ARG_Ids, returned as ResultContainer items;
    /// GetAccountsReceivables above returns a DataSet.
    /// </summary>
    public List<ResultContainer> GetAccountsReceivableGroups(int OFF_Id, List<int> ARG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetAccountsReceivableGroups/", new CacheGetAccountsReceivableGroupsParameter() { OFF_Id = OFF_Id, ARG_Ids = ARG_Ids });
    }

    /// <summary>
    /// Internet order settings by IOS_Ids.
    /// </summary>
    public List<ResultContainer> GetInternetOrderSettings(int OFF_Id, List<int> IOS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInternetOrderSettings/", new CacheGetInternetOrderSettingsParameter() { OFF_Id = OFF_Id, IOS_Ids = IOS_Ids });
    }

    /// <summary>
    /// Web style sheets by WSS_Ids.
    /// </summary>
    public List<ResultContainer> GetWebStyleSheets(int OFF_Id, List<int> WSS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetWebStyleSheets/", new CacheGetWebStyleSheetsParameter() { OFF_Id = OFF_Id, WSS_Ids = WSS_Ids });
    }

    /// <summary>
    /// Images by IMG_Ids.
    /// </summary>
    public List<ResultContainer> GetImages(int OFF_Id, List<int> IMG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetImages/", new CacheGetImagesParameter() { OFF_Id = OFF_Id, IMG_Ids = IMG_Ids });
    }

    /// <summary>
    /// Price rounding types by PRR_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceRoundingTypes(int OFF_Id, List<int> PRR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceRoundingTypes/", new CacheGetPriceRoundingTypesParameter() { OFF_Id = OFF_Id, PRR_Ids = PRR_Ids });
    }

    /// <summary>
    /// Address settings by ADS_Ids. GetAddressFormatElements takes a single ADS_Id.
    /// </summary>
    public List<ResultContainer> GetAddressSettings(int OFF_Id, List<int> ADS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetAddressSettings/", new CacheGetAddressSettingsParameter() { OFF_Id = OFF_Id, ADS_Ids = ADS_Ids });
    }

    /// <summary>
    /// Resource price accesses by RPA_Ids.
    /// </summary>
    public List<ResultContainer> GetResourcePriceAccesses(int OFF_Id, List<int> RPA_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetResourcePriceAccesses/", new CacheGetResourcePriceAccessesParameter() { OFF_Id = OFF_Id, RPA_Ids = RPA_Ids });
    }

    /// <summary>
    /// Supplier bill export collection settings by SCS_Ids.
    /// </summary>
    public List<ResultContainer> GetSupplierBillExportCollectionSettings(int OFF_Id, List<int> SCS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSupplierBillExportCollectionSettings/", new CacheGetSupplierBillExportCollectionSettingsParameter() { OFF_Id = OFF_Id, SCS_Ids = SCS_Ids });
    }

    /// <summary>
    /// Supplier bill intervals by SII_Ids.
    /// </summary>
    public List<ResultContainer> GetSupplierBillIntervals(int OFF_Id, List<int> SII_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSupplierBillIntervals/", new CacheGetSupplierBillIntervalsParameter() { OFF_Id = OFF_Id, SII_Ids = SII_Ids });
    }

    /// <summary>
    /// Supplier bill period types by SPT_Ids.
    /// </summary>
    public List<ResultContainer> GetSupplierBillPeriodTypes(int OFF_Id, List<int> SPT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSupplierBillPeriodTypes/", new CacheGetSupplierBillPeriodTypesParameter() { OFF_Id = OFF_Id, SPT_Ids = SPT_Ids });
    }

    /// <summary>
    /// Supplier bill exports by SES_Ids.
    /// </summary>
    public List<ResultContainer> GetSupplierBillExports(int OFF_Id, List<int> SES_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSupplierBillExports/", new CacheGetSupplierBillExportsParameter() { OFF_Id = OFF_Id, SES_Ids = SES_Ids });
    }

    /// <summary>
    /// Progressive taxes per employee, with EMP_Ids as the parent list and EPT_Ids as the child
    /// list.
    /// </summary>
    public List<ResultContainer> GetEmployeeProgressiveTaxes(int OFF_Id, List<int> EMP_Ids, List<int> EPT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetEmployeeProgressiveTaxes/", new CacheGetEmployeeProgressiveTaxesParameter() { OFF_Id = OFF_Id, EMP_Ids = EMP_Ids, EPT_Ids = EPT_Ids });
    }

    /// <summary>
    /// Bill addition types by BAT_Ids.
    /// </summary>
    public List<ResultContainer> GetBillAdditionTypes(int OFF_Id, List<int> BAT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetBillAdditionTypes/", new CacheGetBillAdditionTypesParameter() { OFF_Id = OFF_Id, BAT_Ids = BAT_Ids });
    }

    /// <summary>
    /// Consignment cost splits by CCS_Ids.
    /// </summary>
    public List<ResultContainer> GetConsignmentCostSplits(int OFF_Id, List<int> CCS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetConsignmentCostSplits/", new CacheGetConsignmentCostSplitsParameter() { OFF_Id = OFF_Id, CCS_Ids = CCS_Ids });
    }

    /// <summary>
    /// Payment importers by PIM_Ids, a route separate from GetPaymentImports.
    /// </summary>
    public List<ResultContainer> GetPaymentImporters(int OFF_Id, List<int> PIM_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPaymentImporters/", new CacheGetPaymentImportersParameter() { OFF_Id = OFF_Id, PIM_Ids = PIM_Ids });
    }

    /// <summary>
    /// Keyed by INS_Ids on /Cache/GetInvoiceNumberSeriess/.
    /// </summary>
    public List<ResultContainer> GetInvoiceNumberSeriess(int OFF_Id, List<int> INS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceNumberSeriess/", new CacheGetInvoiceNumberSeriessParameter() { OFF_Id = OFF_Id, INS_Ids = INS_Ids });
    }

    /// <summary>
    /// Material site price collection calculations by MAP_Ids.
    /// </summary>
    public List<ResultContainer> GetMaterialSitePriceCollectionCalculations(int OFF_Id, List<int> MAP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetMaterialSitePriceCollectionCalculations/", new CacheGetMaterialSitePriceCollectionCalculationsParameter() { OFF_Id = OFF_Id, MAP_Ids = MAP_Ids });
    }

    /// <summary>
    /// Sales ledger export transforms by STR_Ids.
    /// </summary>
    public List<ResultContainer> GetSalesLedgerExportTransforms(int OFF_Id, List<int> STR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSalesLedgerExportTransforms/", new CacheGetSalesLedgerExportTransformsParameter() { OFF_Id = OFF_Id, STR_Ids = STR_Ids });
    }

    /// <summary>
    /// Order reception rules by ORU_Ids.
    /// </summary>
    public List<ResultContainer> GetOrderReceptionRules(int OFF_Id, List<int> ORU_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetOrderReceptionRules/", new CacheGetOrderReceptionRulesParameter() { OFF_Id = OFF_Id, ORU_Ids = ORU_Ids });
    }

    /// <summary>
    /// List-based package column controls by PGC_Ids, returned as ResultContainer items, apart from
    /// GetPackageColumnControlsOld.
    /// </summary>
    public List<ResultContainer> GetPackageColumnControls(int OFF_Id, List<int> PGC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPackageColumnControls/", new CacheGetPackageColumnControlsParameter() { OFF_Id = OFF_Id, PGC_Ids = PGC_Ids });
    }

    /// <summary>
    /// Package column control settings, with PGS_Ids as the parent list and PGO_Ids as the child
    /// list.
    /// </summary>
    public List<ResultContainer> GetPackageColumnControlSettings(int OFF_Id, List<int> PGS_Ids, List<int> PGO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPackageColumnControlSettings/", new CacheGetPackageColumnControlSettingsParameter() { OFF_Id = OFF_Id, PGS_Ids = PGS_Ids, PGO_Ids = PGO_Ids });
    }

    /// <summary>
    /// Invoice export methods by IEM_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoiceExportMethods(int OFF_Id, List<int> IEM_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceExportMethods/", new CacheGetInvoiceExportMethodsParameter() { OFF_Id = OFF_Id, IEM_Ids = IEM_Ids });
    }

    /// <summary>
    /// Supplier bill export types by SET_Ids.
    /// </summary>
    public List<ResultContainer> GetSupplierBillExportTypes(int OFF_Id, List<int> SET_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSupplierBillExportTypes/", new CacheGetSupplierBillExportTypesParameter() { OFF_Id = OFF_Id, SET_Ids = SET_Ids });
    }

    /// <summary>
    /// Invoice items by INI_Ids.
    /// </summary>
    public List<ResultContainer> GetInvoiceItems(int OFF_Id, List<int> INI_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetInvoiceItems/", new CacheGetInvoiceItemsParameter() { OFF_Id = OFF_Id, INI_Ids = INI_Ids });
    }

    /// <summary>
    /// Payment occasions by POC_Ids.
    /// </summary>
    public List<ResultContainer> GetPaymentOccasions(int OFF_Id, List<int> POC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPaymentOccasions/", new CacheGetPaymentOccasionsParameter() { OFF_Id = OFF_Id, POC_Ids = POC_Ids });
    }

    /// <summary>
    /// Keyed by NOS_Ids, with the route spelled exactly as the method name.
    /// </summary>
    public List<ResultContainer> GetNotificationStatuss(int OFF_Id, List<int> NOS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetNotificationStatuss/", new CacheGetNotificationStatussParameter() { OFF_Id = OFF_Id, NOS_Ids = NOS_Ids });
    }

    /// <summary>
    /// Keyed by DTT_Ids, which does not follow the method's name.
    /// </summary>
    public List<ResultContainer> GetTerminologies(int OFF_Id, List<int> DTT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetTerminologies/", new CacheGetTerminologiesParameter() { OFF_Id = OFF_Id, DTT_Ids = DTT_Ids });
    }

    /// <summary>
    /// Binary data programs by BDP_Ids.
    /// </summary>
    public List<ResultContainer> GetBinaryDataPrograms(int OFF_Id, List<int> BDP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetBinaryDataPrograms/", new CacheGetBinaryDataProgramsParameter() { OFF_Id = OFF_Id, BDP_Ids = BDP_Ids });
    }

    /// <summary>
    /// Pod type spawns by POP_Ids.
    /// </summary>
    public List<ResultContainer> GetPodTypeSpawns(int OFF_Id, List<int> POP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPodTypeSpawns/", new CacheGetPodTypeSpawnsParameter() { OFF_Id = OFF_Id, POP_Ids = POP_Ids });
    }

    /// <summary>
    /// Package copy modes of pod type spawns by PSX_Ids.
    /// </summary>
    public List<ResultContainer> GetPodTypeSpawnPackageCopyModes(int OFF_Id, List<int> PSX_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPodTypeSpawnPackageCopyModes/", new CacheGetPodTypeSpawnPackageCopyModesParameter() { OFF_Id = OFF_Id, PSX_Ids = PSX_Ids });
    }

    /// <summary>
    /// Pod type spawn types, with POT_Ids as the parent list and POX_Ids as the child list.
    /// </summary>
    public List<ResultContainer> GetPodTypeSpawnTypes(int OFF_Id, List<int> POT_Ids, List<int> POX_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPodTypeSpawnTypes/", new CacheGetPodTypeSpawnTypesParameter() { OFF_Id = OFF_Id, POT_Ids = POT_Ids, POX_Ids = POX_Ids });
    }

    /// <summary>
    /// Keyed by SWU_Ids, which does not follow the method's name.
    /// </summary>
    public List<ResultContainer> GetColorTypes(int OFF_Id, List<int> SWU_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetColorTypes/", new CacheGetColorTypesParameter() { OFF_Id = OFF_Id, SWU_Ids = SWU_Ids });
    }

    /// <summary>
    /// State window windows by SWW_Ids.
    /// </summary>
    public List<ResultContainer> GetStateWindowWindows(int OFF_Id, List<int> SWW_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetStateWindowWindows/", new CacheGetStateWindowWindowsParameter() { OFF_Id = OFF_Id, SWW_Ids = SWW_Ids });
    }

    /// <summary>
    /// State window panes by SWP_Ids.
    /// </summary>
    public List<ResultContainer> GetStateWindowPanes(int OFF_Id, List<int> SWP_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetStateWindowPanes/", new CacheGetStateWindowPanesParameter() { OFF_Id = OFF_Id, SWP_Ids = SWP_Ids });
    }

    /// <summary>
    /// Routing attributes by RAT_Ids.
    /// </summary>
    public List<ResultContainer> GetRoutingAttributes(int OFF_Id, List<int> RAT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRoutingAttributes/", new CacheGetRoutingAttributesParameter() { OFF_Id = OFF_Id, RAT_Ids = RAT_Ids });
    }

    /// <summary>
    /// Route optimizer column controls by ROC_Ids.
    /// </summary>
    public List<ResultContainer> GetRouteOptimizerColumnControls(int OFF_Id, List<int> ROC_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRouteOptimizerColumnControls/", new CacheGetRouteOptimizerColumnControlsParameter() { OFF_Id = OFF_Id, ROC_Ids = ROC_Ids });
    }

    /// <summary>
    /// Route optimizer column control settings, with ROS_Ids as the parent list and ROO_Ids as the
    /// child list.
    /// </summary>
    public List<ResultContainer> GetRouteOptimizerColumnControlSettings(int OFF_Id, List<int> ROS_Ids, List<int> ROO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRouteOptimizerColumnControlSettings/", new CacheGetRouteOptimizerColumnControlSettingsParameter() { OFF_Id = OFF_Id, ROS_Ids = ROS_Ids, ROO_Ids = ROO_Ids });
    }

    /// <summary>
    /// Route optimizer settings by ROS_Ids, the same list the lookup above uses as its parent.
    /// </summary>
    public List<ResultContainer> GetRouteOptimizerSettings(int OFF_Id, List<int> ROS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRouteOptimizerSettings/", new CacheGetRouteOptimizerSettingsParameter() { OFF_Id = OFF_Id, ROS_Ids = ROS_Ids });
    }

    /// <summary>
    /// Customer import settings by CIS_Ids.
    /// </summary>
    public List<ResultContainer> GetCustomerImportSettings(int OFF_Id, List<int> CIS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerImportSettings/", new CacheGetCustomerImportSettingsParameter() { OFF_Id = OFF_Id, CIS_Ids = CIS_Ids });
    }

    /// <summary>
    /// Price discounts by PDI_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceDiscounts(int OFF_Id, List<int> PDI_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceDiscounts/", new CacheGetPriceDiscountsParameter() { OFF_Id = OFF_Id, PDI_Ids = PDI_Ids });
    }

    /// <summary>
    /// Home delivery settings by HSE_Ids.
    /// </summary>
    public List<ResultContainer> GetHomeDeliverySettings(int OFF_Id, List<int> HSE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetHomeDeliverySettings/", new CacheGetHomeDeliverySettingsParameter() { OFF_Id = OFF_Id, HSE_Ids = HSE_Ids });
    }

    /// <summary>
    /// Ferry bookings by FBO_Ids. GetFerryBookingResources reuses that list as its parent.
    /// </summary>
    public List<ResultContainer> GetFerryBookings(int OFF_Id, List<int> FBO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFerryBookings/", new CacheGetFerryBookingsParameter() { OFF_Id = OFF_Id, FBO_Ids = FBO_Ids });
    }

    /// <summary>
    /// Ferry departures by FDE_Ids.
    /// </summary>
    public List<ResultContainer> GetFerryDepartures(int OFF_Id, List<int> FDE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFerryDepartures/", new CacheGetFerryDeparturesParameter() { OFF_Id = OFF_Id, FDE_Ids = FDE_Ids });
    }

    /// <summary>
    /// Booking resources, with FBO_Ids as the parent list and FBR_Ids as the child list.
    /// </summary>
    public List<ResultContainer> GetFerryBookingResources(int OFF_Id, List<int> FBO_Ids, List<int> FBR_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFerryBookingResources/", new CacheGetFerryBookingResourcesParameter() { OFF_Id = OFF_Id, FBO_Ids = FBO_Ids, FBR_Ids = FBR_Ids });
    }

    /// <summary>
    /// Ferry booking statuses by FBT_Ids.
    /// </summary>
    public List<ResultContainer> GetFerryBookingStatuses(int OFF_Id, List<int> FBT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFerryBookingStatuses/", new CacheGetFerryBookingStatusesParameter() { OFF_Id = OFF_Id, FBT_Ids = FBT_Ids });
    }

    /// <summary>
    /// Order check setting searches by OSS_Ids.
    /// </summary>
    public List<ResultContainer> GetOrderCheckSettingSearches(int OFF_Id, List<int> OSS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetOrderCheckSettingSearches/", new CacheGetOrderCheckSettingSearchesParameter() { OFF_Id = OFF_Id, OSS_Ids = OSS_Ids });
    }

    /// <summary>
    /// Keyed by HDS_Ids on /Cache/GetHomeDeliveryStatuss/.
    /// </summary>
    public List<ResultContainer> GetHomeDeliveryStatuss(int OFF_Id, List<int> HDS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetHomeDeliveryStatuss/", new CacheGetHomeDeliveryStatussParameter() { OFF_Id = OFF_Id, HDS_Ids = HDS_Ids });
    }

    /// <summary>
    /// Selections under notification preferences, with NOP_Ids as the parent list and NPS_Ids as
    /// the child list.
    /// </summary>
    public List<ResultContainer> GetNotificationPreferenceSelections(int OFF_Id, List<int> NOP_Ids, List<int> NPS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetNotificationPreferenceSelections/", new CacheGetNotificationPreferenceSelectionsParameter() { OFF_Id = OFF_Id, NOP_Ids = NOP_Ids, NPS_Ids = NPS_Ids });
    }

    /// <summary>
    /// Material sites by MAS_Ids.
    /// </summary>
    public List<ResultContainer> GetMaterialSites(int OFF_Id, List<int> MAS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetMaterialSites/", new CacheGetMaterialSitesParameter() { OFF_Id = OFF_Id, MAS_Ids = MAS_Ids });
    }

    /// <summary>
    /// File storage types by FTT_Ids.
    /// </summary>
    public List<ResultContainer> GetFileStorageTypes(int OFF_Id, List<int> FTT_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFileStorageTypes/", new CacheGetFileStorageTypesParameter() { OFF_Id = OFF_Id, FTT_Ids = FTT_Ids });
    }

    /// <summary>
    /// File storages by FST_Ids.
    /// </summary>
    public List<ResultContainer> GetFileStorages(int OFF_Id, List<int> FST_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFileStorages/", new CacheGetFileStoragesParameter() { OFF_Id = OFF_Id, FST_Ids = FST_Ids });
    }

    /// <summary>
    /// Systems by SYS_Ids.
    /// </summary>
    public List<ResultContainer> GetSystems(int OFF_Id, List<int> SYS_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetSystems/", new CacheGetSystemsParameter() { OFF_Id = OFF_Id, SYS_Ids = SYS_Ids });
    }

    /// <summary>
    /// Notification receivers by NOE_Ids.
    /// </summary>
    public List<ResultContainer> GetNotificationReceivers(int OFF_Id, List<int> NOE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetNotificationReceivers/", new CacheGetNotificationReceiversParameter() { OFF_Id = OFF_Id, NOE_Ids = NOE_Ids });
    }

    /// <summary>
    /// Notification triggers by NOG_Ids.
    /// </summary>
    public List<ResultContainer> GetNotificationTriggers(int OFF_Id, List<int> NOG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetNotificationTriggers/", new CacheGetNotificationTriggersParameter() { OFF_Id = OFF_Id, NOG_Ids = NOG_Ids });
    }

    /// <summary>
    /// Api objects by AAO_Ids.
    /// </summary>
    public List<ResultContainer> GetApiObjects(int OFF_Id, List<int> AAO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetApiObjects/", new CacheGetApiObjectsParameter() { OFF_Id = OFF_Id, AAO_Ids = AAO_Ids });
    }

    /// <summary>
    /// Fuels by FUE_Ids.
    /// </summary>
    public List<ResultContainer> GetFuels(int OFF_Id, List<int> FUE_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetFuels/", new CacheGetFuelsParameter() { OFF_Id = OFF_Id, FUE_Ids = FUE_Ids });
    }

    /// <summary>
    /// Route delivery options, with ROU_Ids as the parent list and RDO_Ids as the child list.
    /// </summary>
    public List<ResultContainer> GetRouteDeliveryOptions(int OFF_Id, List<int> ROU_Ids, List<int> RDO_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRouteDeliveryOptions/", new CacheGetRouteDeliveryOptionsParameter() { OFF_Id = OFF_Id, ROU_Ids = ROU_Ids, RDO_Ids = RDO_Ids });
    }

    /// <summary>
    /// Price service type delivery options by PSD_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceServiceTypeDeliveryOptions(int OFF_Id, List<int> PSD_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceServiceTypeDeliveryOptions/", new CacheGetPriceServiceTypeDeliveryOptionsParameter() { OFF_Id = OFF_Id, PSD_Ids = PSD_Ids });
    }

    /// <summary>
    /// External data api query types by EDA_Ids.
    /// </summary>
    public List<ResultContainer> GetExternalDataApiQueryTypes(int OFF_Id, List<int> EDA_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetExternalDataApiQueryTypes/", new CacheGetExternalDataApiQueryTypesParameter() { OFF_Id = OFF_Id, EDA_Ids = EDA_Ids });
    }

    /// <summary>
    /// Design shipment settings by a single DSS_Id, returned as a DataSet.
    /// </summary>
    public DataSet GetDesignShipmentSettings(int OFF_Id, int DSS_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetDesignShipmentSettings/", new CacheGetDesignShipmentSettingsParameter() { OFF_Id = OFF_Id, DSS_Id = DSS_Id });
    }

    /// <summary>
    /// The second lookup that sends no OFF_Id; its parameter carries DSP_Id alone, so the request
    /// cannot differ by the caller's OFF_Id.
    /// </summary>
    public DataSet GetOrderDesignShipmentProperties(int DSP_Id)
    {
        return _callerBase.RestCall<DataSet>("/Cache/GetOrderDesignShipmentProperties/", new CacheGetOrderDesignShipmentPropertiesParameter() { DSP_Id = DSP_Id });
    }

    /// <summary>
    /// Price dimensions by PRD_Ids.
    /// </summary>
    public List<ResultContainer> GetPriceDimensions(int OFF_Id, List<int> PRD_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetPriceDimensions/", new CacheGetPriceDimensionsParameter() { OFF_Id = OFF_Id, PRD_Ids = PRD_Ids });
    }

    /// <summary>
    /// The parent list is named parentIds, with no prefix, and is sent under that name beside
    /// EMF_Ids.
    /// </summary>
    public List<ResultContainer> GetEmissionFactors(int OFF_Id, List<int> parentIds, List<int> EMF_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetEmissionFactors/", new CacheGetEmissionFactorsParameter() { OFF_Id = OFF_Id, parentIds = parentIds, EMF_Ids = EMF_Ids });
    }

    /// <summary>
    /// The only lookup keyed by objects rather than ints: a list of CacheVerificationData goes out
    /// as items, with ResultContainer items back. The list is placed into the parameter as is, with
    /// no count or null check here.
    /// </summary>
    public List<ResultContainer> GetCaches(int OFF_Id, List<CacheVerificationData> items)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCaches/", new CacheGetCachesParameter() { OFF_Id = OFF_Id, items = items });
    }

    /// <summary>
    /// Time types by TTY_Ids.
    /// </summary>
    public List<ResultContainer> GetTimeTypes(int OFF_Id, List<int> TTY_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetTimeTypes/", new CacheGetTimeTypesParameter() { OFF_Id = OFF_Id, TTY_Ids = TTY_Ids });
    }

    /// <summary>
    /// Customer export settings by CES_Ids.
    /// </summary>
    public List<ResultContainer> GetCustomerExportSettings(int OFF_Id, List<int> CES_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetCustomerExportSettings/", new CacheGetCustomerExportSettingsParameter() { OFF_Id = OFF_Id, CES_Ids = CES_Ids });
    }

    /// <summary>
    /// Road toll groupings, with COU_Ids as the parent list and RTG_Ids as the child list. Example:
    /// ([46], []) sends one country id and an empty grouping list exactly as given.
    /// </summary>
    public List<ResultContainer> GetRoadTollGroupings(int OFF_Id, List<int> COU_Ids, List<int> RTG_Ids)
    {
        return _callerBase.RestCall<List<ResultContainer>>("/Cache/GetRoadTollGroupings/", new CacheGetRoadTollGroupingsParameter() { OFF_Id = OFF_Id, COU_Ids = COU_Ids, RTG_Ids = RTG_Ids });
    }
}
