/*
 * Fetches cache lookup data by running one stored procedure per method through the IDatabaseAccess
 * given to the constructor, always passing OFF_Id. Each call builds its arguments as alternating
 * name and value pairs. Single ids are sent either raw or through NullIfZeroOrEmpty, and id lists
 * become a DataTable from GetIdDataTable under a key ending in =tabletype:Id. Most methods return
 * the DataSet as the access layer produces it; three hand it, with the same OFF_Id, to
 * ParseResults and return its list of ResultContainer instead. The only state is that one access
 * object, and no method here changes it, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Server
{
    public partial class Cache : ICache, IDatabaseAccesssProperty
    {
        /// <summary>
        /// The one dependency every query goes through. It is readonly and set once by the
        /// constructor, so all calls on one Cache instance share the same IDatabaseAccess.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Read-only exposure of that same instance, satisfying IDatabaseAccesssProperty so callers
        /// can reach the access object this Cache queries with.
        /// </summary>
        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }

        /// <summary>
        /// Stores the given access object as is, with no check. A null only shows up as a
        /// NullReferenceException when a method first calls through _databaseAccess.
        /// </summary>
        public Cache(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Runs k2_cache_get_rounding_rule_sets for the RRS_Ids list. Unlike most methods here, it
        /// returns the ParseResults list rather than the raw DataSet.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public List<ResultContainer> GetRoundingRuleSets(int OFF_Id, List<int> RRS_Ids)
        {
            // OFF_Id is used twice: once as a procedure parameter and once as the first argument
            // to ParseResults. The list key carries =tabletype:Id next to the DataTable
            // GetIdDataTable builds from RRS_Ids. Every key is followed by its value, so the
            // arguments must stay in pairs.
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_rounding_rule_sets",
                "OFF_Id", OFF_Id,
                 "RRS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(RRS_Ids))
            );
        }

        /// <summary>
        /// Sends two id lists, RRS_Ids and WRR_Ids, in one call, each as its own DataTable under
        /// its own =tabletype:Id key. The DataSet comes back unparsed.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetRoundingRuleSetsRules(int OFF_Id, List<int> RRS_Ids, List<int> WRR_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_rounding_rule_sets_rules",
                "OFF_Id", OFF_Id,
                 "RRS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(RRS_Ids),
                 "WRR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(WRR_Ids)
            );
        }

        /// <summary>
        /// Same shape as GetRoundingRuleSets, applied to LRS_Ids: one list parameter, with the
        /// result converted by ParseResults using the same OFF_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public List<ResultContainer> GetLengthRuleSets(int OFF_Id, List<int> LRS_Ids)
        {
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_length_rule_sets",
                   "OFF_Id", OFF_Id,
                   "LRS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(LRS_Ids))
            );
        }

        /// <summary>
        /// LRS_Id is sent as a plain int without NullIfZeroOrEmpty, so a zero reaches the procedure
        /// as zero.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetLengthRuleSetRules(int OFF_Id, int LRS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_length_rule_set_rules",
                "OFF_Id", OFF_Id,
                "LRS_Id", LRS_Id
            );
        }

        /// <summary>
        /// Sends only OFF_Id. GetLengthRuleSetRules, by contrast, adds a single LRS_Id and runs a
        /// different procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetLengthRuleSetsRules(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_length_rule_sets_rules",
                "OFF_Id", OFF_Id
            );
        }

        /// <summary>
        /// QUS_Id and QSQ_Id both pass through NullIfZeroOrEmpty, while OFF_Id is always sent raw.
        /// The same split between the office id and the optional filters repeats in the single-id
        /// methods below.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetQuerySetQueries(int OFF_Id, int QUS_Id, int QSQ_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_query_set_queries",
                "OFF_Id", OFF_Id,
                "QUS_Id", _databaseAccess.NullIfZeroOrEmpty(QUS_Id),
                "QSQ_Id", _databaseAccess.NullIfZeroOrEmpty(QSQ_Id)
            );
        }

        /// <summary>
        /// One optional filter, PSE_Id, converted by NullIfZeroOrEmpty before it is sent.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPodEditorSettings(int OFF_Id, int PSE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_pod_editor_settings",
                "OFF_Id", OFF_Id,
                "PSE_Id", _databaseAccess.NullIfZeroOrEmpty(PSE_Id)
            );
        }

        /// <summary>
        /// PCT_Id is the only optional filter here and goes through NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPodEditorColumnControls(int OFF_Id, int PCT_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_pod_editor_column_controls",
                "OFF_Id", OFF_Id,
                "PCT_Id", _databaseAccess.NullIfZeroOrEmpty(PCT_Id)
            );
        }

        /// <summary>
        /// PSE_Id and PCL_Id are each converted on their own, so either can be zero regardless of
        /// the other.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPodEditorColumnControlSettings(int OFF_Id, int PSE_Id, int PCL_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_pod_editor_column_control_settings",
                "OFF_Id", OFF_Id,
                "PSE_Id", _databaseAccess.NullIfZeroOrEmpty(PSE_Id),
                "PCL_Id", _databaseAccess.NullIfZeroOrEmpty(PCL_Id)
            );
        }

        /// <summary>
        /// TEV_Id is converted by NullIfZeroOrEmpty; OFF_Id is sent unchanged.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetTollAndEmissionVehicleTypes(int OFF_Id, int TEV_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_toll_and_emission_vehicle_types",
                "OFF_Id", OFF_Id,
                "TEV_Id", _databaseAccess.NullIfZeroOrEmpty(TEV_Id)
            );
        }

        /// <summary>
        /// EMC_Id is the single optional filter and is passed through NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetEmissionClasses(int OFF_Id, int EMC_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_emission_classes",
                "OFF_Id", OFF_Id,
                "EMC_Id", _databaseAccess.NullIfZeroOrEmpty(EMC_Id)
            );
        }

        /// <summary>
        /// Two converted filters, FEG_Id and FER_Id. FER_Id is also the first filter of
        /// GetFuelExtraRateRules, where it is converted the same way.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetFuelExtraRates(int OFF_Id, int FEG_Id, int FER_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_fuel_extra_rates",
                "OFF_Id", OFF_Id,
                "FEG_Id", _databaseAccess.NullIfZeroOrEmpty(FEG_Id),
                "FER_Id", _databaseAccess.NullIfZeroOrEmpty(FER_Id)
            );
        }

        /// <summary>
        /// FER_Id and FRR_Id are each passed through NullIfZeroOrEmpty before reaching
        /// k2_cache_get_fuel_extra_rate_rules.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetFuelExtraRateRules(int OFF_Id, int FER_Id, int FRR_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_fuel_extra_rate_rules",
                "OFF_Id", OFF_Id,
                "FER_Id", _databaseAccess.NullIfZeroOrEmpty(FER_Id),
                "FRR_Id", _databaseAccess.NullIfZeroOrEmpty(FRR_Id)
            );
        }

        /// <summary>
        /// The parameter name string keeps the _From suffix of the argument. CRA_Id is the second
        /// converted filter.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetCurrencyRates(int OFF_Id, int CUR_Id_From, int CRA_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_currency_rates",
                "OFF_Id", OFF_Id,
                "CUR_Id_From", _databaseAccess.NullIfZeroOrEmpty(CUR_Id_From),
                "CRA_Id", _databaseAccess.NullIfZeroOrEmpty(CRA_Id)
            );
        }

        /// <summary>
        /// List-based like the rule set methods, but the DataSet is returned directly. HOH_Ids
        /// becomes one DataTable through GetIdDataTable.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetHubOpeningHours(int OFF_Id, List<int> HOH_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_hub_opening_hours",
                "OFF_Id", OFF_Id,
                "HOH_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(HOH_Ids)
            );
        }

        /// <summary>
        /// PMO_Ids is sent as one DataTable keyed with =tabletype:Id; the result is not passed to
        /// ParseResults.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPriceModes(int OFF_Id, List<int> PMO_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_modes",
                "OFF_Id", OFF_Id,
                "PMO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PMO_Ids)
            );
        }

        /// <summary>
        /// Same list pattern for RCT_Ids, returning the DataSet unchanged.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetResourceCreditingUnitTypes(int OFF_Id, List<int> RCT_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_resource_crediting_unit_types",
                "OFF_Id", OFF_Id,
                "RCT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(RCT_Ids)
            );
        }

        /// <summary>
        /// RCS_Ids goes through GetIdDataTable, and the DataSet is returned as produced.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetResourceCreditingStatuses(int OFF_Id, List<int> RCS_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_resource_crediting_statuses",
                "OFF_Id", OFF_Id,
                "RCS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(RCS_Ids)
            );
        }

        /// <summary>
        /// PTY_Ids is sent as a DataTable under the =tabletype:Id key.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPriceTypes(int OFF_Id, List<int> PTY_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_types",
                "OFF_Id", OFF_Id,
                "PTY_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PTY_Ids)
            );
        }

        /// <summary>
        /// PET_Ids follows the same list pattern, with no parsing of the result.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPriceExpenseTypes(int OFF_Id, List<int> PET_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_expense_types",
                "OFF_Id", OFF_Id,
                "PET_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PET_Ids)
            );
        }

        /// <summary>
        /// The id argument, when nonzero, replaces OFF_Id in the procedure call and switches on the
        /// Single flag. The access layer receives both values.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetOffices(int OFF_Id, int id)
        {
            // Worked example: OFF_Id 3 with id 7 sends OFF_Id 7 and Single true. OFF_Id 3 with id
            // 0 sends OFF_Id 3 and Single false. Both the ternary and the flag test the same id !=
            // 0, so they always agree.
            return _databaseAccess.ExecuteDataSet("k2_cache_get_offices",
                "OFF_Id", id != 0 ? id : OFF_Id,
                "Single", id != 0);
        }

        /// <summary>
        /// Third method that returns ParseResults output. PAI_Ids is sent as one DataTable, and
        /// OFF_Id is passed to the parser as well.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public List<ResultContainer> GetPaymentImports(int OFF_Id, List<int> PAI_Ids)
        {
            return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet("k2_cache_get_payment_imports",
                "OFF_Id", OFF_Id,
                 "PAI_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PAI_Ids))
            );
        }

        /// <summary>
        /// PAF_Id is converted by NullIfZeroOrEmpty; the DataSet is returned directly.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPaymentImportFormats(int OFF_Id, int PAF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_payment_import_formats",
                "OFF_Id", OFF_Id,
                "PAF_Id", _databaseAccess.NullIfZeroOrEmpty(PAF_Id)
            );
        }

        /// <summary>
        /// PCU_Ids becomes a DataTable through GetIdDataTable under its =tabletype:Id key.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPriceCountableUnits(int OFF_Id, List<int> PCU_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_countable_units",
                "OFF_Id", OFF_Id,
                "PCU_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PCU_Ids)
            );
        }

        /// <summary>
        /// PCC_Id is sent raw, without NullIfZeroOrEmpty, so zero is passed through as zero.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPriceConditions(int OFF_Id, int PCC_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_conditions",
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id
            );
        }

        /// <summary>
        /// Takes the same raw PCC_Id as GetPriceConditions but runs a different procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPriceCollectionCalculationSubItems(int OFF_Id, int PCC_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_collection_calculation_sub_items",
                "OFF_Id", OFF_Id,
                "PCC_Id", PCC_Id
            );
        }

        /// <summary>
        /// DSI_Id and DVN_Id are each converted by NullIfZeroOrEmpty before being sent.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetDeliveryValidNexts(int OFF_Id, int DSI_Id, int DVN_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_delivery_valid_nexts",
                "OFF_Id", OFF_Id,
                "DSI_Id", _databaseAccess.NullIfZeroOrEmpty(DSI_Id),
                "DVN_Id", _databaseAccess.NullIfZeroOrEmpty(DVN_Id)
            );
        }

        /// <summary>
        /// USR_Id is passed as a plain int next to OFF_Id, with no conversion.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetUserAccessObjectsForParent(int OFF_Id, int USR_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_user_access_objects_for_parent",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id
            );
        }

        /// <summary>
        /// Sends only OFF_Id. GetReportObjectReport narrows a separate procedure by ORE_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetReportObjectsReport(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_report_objects_report",
                "OFF_Id", OFF_Id
            );
        }

        /// <summary>
        /// ORE_Id is sent raw, so a zero is passed to the procedure unchanged.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetReportObjectReport(int OFF_Id, int ORE_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_report_object_report",
                "OFF_Id", OFF_Id,
                "ORE_Id", ORE_Id
            );
        }

        /// <summary>
        /// ADF_Id is an ADF_AddressFormat enum value passed as is, and ADS_Id is a raw int. Neither
        /// goes through NullIfZeroOrEmpty, unlike ADF_Id in GetAddressFormats.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetAddressFormatElements(int OFF_Id, ADF_AddressFormat ADF_Id, int ADS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_address_format_elements",
                "OFF_Id", OFF_Id,
                "ADF_Id", ADF_Id,
                "ADS_Id", ADS_Id
            );
        }

        /// <summary>
        /// Here ADF_Id is a plain int and is converted by NullIfZeroOrEmpty, in contrast to the
        /// enum argument of GetAddressFormatElements.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetAddressFormats(int OFF_Id, int ADF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_address_formats",
                "OFF_Id", OFF_Id,
                "ADF_Id", _databaseAccess.NullIfZeroOrEmpty(ADF_Id)
            );
        }

        /// <summary>
        /// ACO_Ids is sent as one DataTable built by GetIdDataTable.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetAddressCountries(int OFF_Id, List<int> ACO_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_address_countries",
                "OFF_Id", OFF_Id,
                "ACO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ACO_Ids)
            );
        }

        /// <summary>
        /// Two list parameters, ROU_Ids and RRG_Ids, each with its own DataTable and =tabletype:Id
        /// key.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetRouteRouteGroups(int OFF_Id, List<int> ROU_Ids, List<int> RRG_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_route_route_groups",
                "OFF_Id", OFF_Id,
                "ROU_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROU_Ids),
                "RRG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(RRG_Ids)
            );
        }

        /// <summary>
        /// ROU_Id and RSR_Id are both converted by NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetRouteStatusRules(int OFF_Id, int ROU_Id, int RSR_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_route_status_rules",
                "OFF_Id", OFF_Id,
                "ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
                "RSR_Id", _databaseAccess.NullIfZeroOrEmpty(RSR_Id)
            );
        }

        /// <summary>
        /// Same pair pattern as GetRouteStatusRules, with RST_Id as the second filter.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetRouteServiceTypes(int OFF_Id, int ROU_Id, int RST_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_route_service_types",
                "OFF_Id", OFF_Id,
                "ROU_Id", _databaseAccess.NullIfZeroOrEmpty(ROU_Id),
                "RST_Id", _databaseAccess.NullIfZeroOrEmpty(RST_Id)
            );
        }

        /// <summary>
        /// TRA_Ids and ATR_Ids are sent as two separate DataTables in one call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetAutoTrailRules(int OFF_Id, List<int> TRA_Ids, List<int> ATR_Ids)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_auto_trail_rules",
                "OFF_Id", OFF_Id,
                "TRA_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(TRA_Ids),
                "ATR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ATR_Ids)
            );
        }

        /// <summary>
        /// Sends only OFF_Id to k2_cache_get_price_price_types.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPricePriceTypes(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_price_types",
                "OFF_Id", OFF_Id
            );
        }

        /// <summary>
        /// Runs the same procedure as GetPricePriceTypes. The only difference is the extra PPT_Id
        /// pair, sent as a raw int.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPricePriceType(int OFF_Id, int PPT_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_price_types",
                "OFF_Id", OFF_Id,
                "PPT_Id", PPT_Id
            );
        }

        /// <summary>
        /// OSE_Id and OTA_Id each go through NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetOrderTabs(int OFF_Id, int OSE_Id, int OTA_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_order_tabs",
                "OFF_Id", OFF_Id,
                "OSE_Id", _databaseAccess.NullIfZeroOrEmpty(OSE_Id),
                "OTA_Id", _databaseAccess.NullIfZeroOrEmpty(OTA_Id)
            );
        }

        /// <summary>
        /// Besides the two converted ids, this call sends USR_Id and ComputerName exactly as given.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetOrderTabRows(int OFF_Id, int OSE_Id, int OTR_Id, int USR_Id, string ComputerName)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_order_tab_rows",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id,
                "ComputerName", ComputerName,
                "OSE_Id", _databaseAccess.NullIfZeroOrEmpty(OSE_Id),
                "OTR_Id", _databaseAccess.NullIfZeroOrEmpty(OTR_Id)
            );
        }

        /// <summary>
        /// Same extra arguments as GetOrderTabRows, USR_Id and ComputerName, with ORS_Id as the
        /// second converted filter.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetOrderTabItemSettings(int OFF_Id, int OSE_Id, int ORS_Id, int USR_Id, string ComputerName)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_order_tab_item_settings",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id,
                "ComputerName", ComputerName,
                "OSE_Id", _databaseAccess.NullIfZeroOrEmpty(OSE_Id),
                "ORS_Id", _databaseAccess.NullIfZeroOrEmpty(ORS_Id)
            );
        }

        /// <summary>
        /// FOS_Id is the single optional filter, converted before it is sent.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetFormUserControls(int OFF_Id, int FOS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_form_user_controls",
                "OFF_Id", OFF_Id,
                "FOS_Id", _databaseAccess.NullIfZeroOrEmpty(FOS_Id)
            );
        }

        /// <summary>
        /// Carries MethodAccess for PAC_Packages and DEV_FormLabels rather than CAC_Cache, unlike
        /// the methods around it. PGS_Id is converted by NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.PAC_Packages, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.DEV_FormLabels, ACL_AccessLevel.Create)]
        public DataSet GetPackageColumnControlsOld(int OFF_Id, int PGS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_package_column_controls_removeafter201706",
                "OFF_Id", OFF_Id,
                "PGS_Id", _databaseAccess.NullIfZeroOrEmpty(PGS_Id)
            );
        }

        /// <summary>
        /// OAG_Id is passed through NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetOrderAgreements(int OFF_Id, int OAG_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_order_agreements",
                "OFF_Id", OFF_Id,
                "OAG_Id", _databaseAccess.NullIfZeroOrEmpty(OAG_Id)
            );
        }

        /// <summary>
        /// COT_Id is the one optional filter, converted before the call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetContainerTypes(int OFF_Id, int COT_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_container_types",
                "OFF_Id", OFF_Id,
                "COT_Id", _databaseAccess.NullIfZeroOrEmpty(COT_Id)
            );
        }

        /// <summary>
        /// A second MethodAccess attribute names PO_PurchaseOrders alongside CAC_Cache. POS_Id is
        /// converted as usual.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.PO_PurchaseOrders, ACL_AccessLevel.Create)]
        public DataSet GetPodColumnControlSettings(int OFF_Id, int POS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_pod_column_control_Settings",
                "OFF_Id", OFF_Id,
                "POS_Id", _databaseAccess.NullIfZeroOrEmpty(POS_Id)
            );
        }

        /// <summary>
        /// Three MethodAccess attributes are stacked here: CAC_Cache, DAS_DashBoardBooking and
        /// DEV_FormLabels. DGS_Id goes through NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.DAS_DashBoardBooking, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.DEV_FormLabels, ACL_AccessLevel.Create)]
        public DataSet GetDangerousGoodsColumnControlSettings(int OFF_Id, int DGS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_dangerous_goods_column_control_settings",
                "OFF_Id", OFF_Id,
                "DGS_Id", _databaseAccess.NullIfZeroOrEmpty(DGS_Id)
            );
        }

        /// <summary>
        /// NOT_Id is converted by NullIfZeroOrEmpty before being sent.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetNotificationTypes(int OFF_Id, int NOT_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_notification_types",
                "OFF_Id", OFF_Id,
                "NOT_Id", _databaseAccess.NullIfZeroOrEmpty(NOT_Id)
            );
        }

        /// <summary>
        /// Three optional filters, PST_Id, STG_Id and PSM_Id, each converted independently, so any
        /// of them can be zero.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPriceServiceTimes(int OFF_Id, int PST_Id, int STG_Id, int PSM_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_service_times",
                "OFF_Id", OFF_Id,
                "PST_Id", _databaseAccess.NullIfZeroOrEmpty(PST_Id),
                "STG_Id", _databaseAccess.NullIfZeroOrEmpty(STG_Id),
                "PSM_Id", _databaseAccess.NullIfZeroOrEmpty(PSM_Id)
            );
        }

        /// <summary>
        /// PST_Id is again the first filter, shared with the other price service methods, and
        /// PSV_Id is the second.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPriceServiceVehicleTypes(int OFF_Id, int PST_Id, int PSV_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_service_vehicle_types",
                "OFF_Id", OFF_Id,
                "PST_Id", _databaseAccess.NullIfZeroOrEmpty(PST_Id),
                "PSV_Id", _databaseAccess.NullIfZeroOrEmpty(PSV_Id)
            );
        }

        /// <summary>
        /// Same shape as GetPriceServiceVehicleTypes, with PSA_Id as the second converted filter.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetPriceServiceAddServices(int OFF_Id, int PST_Id, int PSA_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_price_service_add_services",
                "OFF_Id", OFF_Id,
                "PST_Id", _databaseAccess.NullIfZeroOrEmpty(PST_Id),
                "PSA_Id", _databaseAccess.NullIfZeroOrEmpty(PSA_Id)
            );
        }

        /// <summary>
        /// RPS_Id is converted by NullIfZeroOrEmpty, and the DataSet is returned as produced.
        /// </summary>
        [MethodAccess(AOB_AccessObject.CAC_Cache, ACL_AccessLevel.Create)]
        public DataSet GetResourcePricingSettings(int OFF_Id, int RPS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_cache_get_resource_pricing_settings",
                "OFF_Id", OFF_Id,
                "RPS_Id", _databaseAccess.NullIfZeroOrEmpty(RPS_Id)
            );
        }
    }
}
