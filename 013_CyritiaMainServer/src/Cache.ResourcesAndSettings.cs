/*
 * Loads cached records of many entity kinds for a given OFF_Id by calling one stored procedure per
 * kind and parsing the returned data set. Every public method follows the same path. Its id list,
 * or two lists, goes through _databaseAccess.GetIdDataTable to become a table argument. The
 * procedure runs through _databaseAccess.ExecuteDataSet together with OFF_Id. ParseResults then
 * turns the result, with the same OFF_Id, into a List<ResultContainer>. The methods keep no state
 * between calls, need no call order, and all carry the same MethodAccess attribute.
 */
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Server;

public partial class Cache : ICache, IDatabaseAccesssProperty
{
    /// <summary>
    /// Returns object schedule records for OFF_Id selected by OSC_Ids. The attribute pairs
    /// AOB_AccessObject.FOR with ACL_AccessLevel.OfferAccess, and that pairing is identical on
    /// every method here. A new fetch method added alongside should copy it unchanged so it is
    /// tagged the same way.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetObjectSchedules(int OFF_Id, List<int> OSC_Ids)
    {
        // The args array is read as positional name/value pairs: each name string is followed
        // directly by its value. Adding a parameter means appending both items together, and
        // dropping one shifts every later pairing. The '=tabletype:Id' suffix sits on the name
        // whose value is the table from GetIdDataTable, while OFF_Id travels as a plain value.
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_object_schedules",
                                           args: ["OFF_Id", OFF_Id,
                                                  "OSC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(OSC_Ids)]));
    }

    /// <summary>
    /// Fetches schedule breaks using two id sets at once, OSC_Ids and OSB_Ids, sent in one
    /// procedure call rather than two round trips.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetObjectScheduleBreaks(int OFF_Id, List<int> OSC_Ids, List<int> OSB_Ids)
    {
        // One table is built per list, and the pairs appear in the order OSC_Ids then OSB_Ids.
        // Each name string must stay next to the table built from its own list, or the procedure
        // receives the sets swapped.
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_object_schedule_breaks",
                                           args: ["OFF_Id", OFF_Id,
                                                  "OSC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(OSC_Ids),
                                                  "OSB_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(OSB_Ids)]));
    }

    /// <summary>
    /// Returns route records for OFF_Id by ROU_Ids. Neither OFF_Id nor the list is checked here, so
    /// how an empty or null ROU_Ids is treated rests with GetIdDataTable and the procedure.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetRoutes(int OFF_Id, List<int> ROU_Ids)
    {
        // Worked example: OFF_Id 7 with ROU_Ids [3, 8] sends 7 and the table GetIdDataTable builds
        // from 3 and 8 to k2_cache_get_routes. ParseResults then receives 7 again together with
        // the resulting data set.
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_routes",
                                           args: ["OFF_Id", OFF_Id,
                                                  "ROU_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROU_Ids)]));
    }

    /// <summary>
    /// Returns vehicle records by VHC_Ids. It has the same single-list shape as GetRoutes and
    /// differs only in the procedure name and the parameter name string.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetVehicles(int OFF_Id, List<int> VHC_Ids)
    {
        // The list is not deduplicated here; repeated ids reach GetIdDataTable exactly as the
        // caller gave them.
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_vehicles",
                                           args: ["OFF_Id", OFF_Id,
                                                  "VHC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(VHC_Ids)]));
    }

    /// <summary>
    /// Returns employee records by EMP_Ids. The string EMP_Ids is what pairs with the procedure's
    /// parameter, so renaming the C# argument is harmless but changing the string is not.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetEmployees(int OFF_Id, List<int> EMP_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_employees",
                                           args: ["OFF_Id", OFF_Id,
                                                  "EMP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(EMP_Ids)]));
    }

    /// <summary>
    /// Returns subcontractor records by SCO_Ids. The list comes straight from ParseResults with no
    /// filtering or sorting added here.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetSubcontractors(int OFF_Id, List<int> SCO_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_subcontractors",
                                           args: ["OFF_Id", OFF_Id,
                                                  "SCO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SCO_Ids)]));
    }

    /// <summary>
    /// Returns hub records for OFF_Id by HUB_Ids, with one ExecuteDataSet call per invocation.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetHubs(int OFF_Id, List<int> HUB_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_hubs",
                                           args: ["OFF_Id", OFF_Id,
                                                  "HUB_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(HUB_Ids)]));
    }

    /// <summary>
    /// Returns container records by CON_Ids. Every method here returns List&lt;ResultContainer&gt;,
    /// so the element type alone does not tell containers apart from other kinds.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetContainers(int OFF_Id, List<int> CON_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_containers",
                                           args: ["OFF_Id", OFF_Id,
                                                  "CON_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CON_Ids)]));
    }

    /// <summary>
    /// Returns invoice number order records by INU_Ids. The procedure is named through the spName
    /// argument, and its spelling must match the database object exactly.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetInvoiceNumberOrders(int OFF_Id, List<int> INU_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_invoice_number_orders",
                                           args: ["OFF_Id", OFF_Id,
                                                  "INU_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(INU_Ids)]));
    }

    /// <summary>
    /// Returns invoicing mode records by IMO_Ids. There is no try/catch, so any exception thrown by
    /// GetIdDataTable, ExecuteDataSet or ParseResults reaches the caller unchanged.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetInvoicingModes(int OFF_Id, List<int> IMO_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_invoicing_modes",
                                           args: ["OFF_Id", OFF_Id,
                                                  "IMO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(IMO_Ids)]));
    }

    /// <summary>
    /// Returns time limit records by PTL_Ids, read from k2_cache_get_proof_of_delivery_time_limits.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetProofOfDeliveryTimeLimits(int OFF_Id, List<int> PTL_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_proof_of_delivery_time_limits",
                                           args: ["OFF_Id", OFF_Id,
                                                  "PTL_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PTL_Ids)]));
    }

    /// <summary>
    /// Returns master resource type records by MRT_Ids. OFF_Id is passed both to the procedure and
    /// to ParseResults, and both uses must receive the same value.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetMasterResourceTypes(int OFF_Id, List<int> MRT_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_master_resource_types",
                                           args: ["OFF_Id", OFF_Id,
                                                  "MRT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(MRT_Ids)]));
    }

    /// <summary>
    /// Returns OCR number type records by OCR_Ids. The procedure name spells the acronym letter by
    /// letter as o_c_r, and it must keep that form when edited.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetOCRNumberTypes(int OFF_Id, List<int> OCR_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_o_c_r_number_types",
                                           args: ["OFF_Id", OFF_Id,
                                                  "OCR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(OCR_Ids)]));
    }

    /// <summary>
    /// Returns address chain time settings by ACT_Ids through the usual single-table call.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetAddressChainTimeSettings(int OFF_Id, List<int> ACT_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_address_chain_time_settings",
                                           args: ["OFF_Id", OFF_Id,
                                                  "ACT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ACT_Ids)]));
    }

    /// <summary>
    /// Returns commission accounting types by CAC_Ids; the table parameter name is CAC_Ids with the
    /// same tabletype suffix as the rest.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetCommissionAccountingTypes(int OFF_Id, List<int> CAC_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_commission_accounting_types",
                                           args: ["OFF_Id", OFF_Id,
                                                  "CAC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CAC_Ids)]));
    }

    /// <summary>
    /// Returns active device records by ACD_Ids, read from k2_cache_get_active_devices.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetActiveDevices(int OFF_Id, List<int> ACD_Ids)
    {
        return ParseResults(OFF_Id,
           _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_active_devices",
                                           args: ["OFF_Id", OFF_Id,
                                                  "ACD_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ACD_Ids)]));
    }

    /// <summary>
    /// Returns order settings by OSE_Ids, parsed under the same OFF_Id that was sent to the
    /// procedure.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetOrderSettings(int OFF_Id, List<int> OSE_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_order_settings",
                                           args: ["OFF_Id", OFF_Id,
                                                  "OSE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(OSE_Ids)]));
    }

    /// <summary>
    /// Returns form controls using two id lists, FOR_Ids and FOC_Ids, each turned into its own
    /// table in one call. This is one of exactly two methods here that take a second list, the
    /// other being GetObjectScheduleBreaks.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetFormControls(int OFF_Id, List<int> FOR_Ids, List<int> FOC_Ids)
    {
        // As with the schedule breaks call, the FOR_Ids pair comes first and the FOC_Ids pair
        // second, and each name must stay beside its own table.
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_form_controls",
                                           args: ["OFF_Id", OFF_Id,
                                                  "FOR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FOR_Ids),
                                                  "FOC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FOC_Ids)]));
    }

    /// <summary>
    /// Returns order tab items by ORT_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetOrderTabItems(int OFF_Id, List<int> ORT_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_order_tab_items",
                                           args: ["OFF_Id", OFF_Id,
                                                  "ORT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ORT_Ids)]));
    }

    /// <summary>
    /// Returns Pod settings by POS_Ids, read from k2_cache_get_pod_settings.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetPodSettings(int OFF_Id, List<int> POS_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_pod_settings",
                                           args: ["OFF_Id", OFF_Id,
                                                  "POS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(POS_Ids)]));
    }

    /// <summary>
    /// Returns bill addition import records by BAI_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetBillAdditionImports(int OFF_Id, List<int> BAI_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_bill_addition_imports",
                                           args: ["OFF_Id", OFF_Id,
                                                  "BAI_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(BAI_Ids)]));
    }

    /// <summary>
    /// Returns bill addition import format records by BAF_Ids. The names differ from
    /// GetBillAdditionImports only by the _formats suffix and BAF versus BAI, so the two are easy
    /// to cross when editing.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetBillAdditionImportFormats(int OFF_Id, List<int> BAF_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_bill_addition_import_formats",
                                           args: ["OFF_Id", OFF_Id,
                                                  "BAF_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(BAF_Ids)]));
    }

    /// <summary>
    /// Returns Pod column controls by PDC_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetPodColumnControls(int OFF_Id, List<int> PDC_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_pod_column_controls",
                                           args: ["OFF_Id", OFF_Id,
                                                  "PDC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PDC_Ids)]));
    }

    /// <summary>
    /// Returns report records by REP_Ids from k2_cache_get_reports.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetReports(int OFF_Id, List<int> REP_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_reports",
                                           args: ["OFF_Id", OFF_Id,
                                                  "REP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(REP_Ids)]));
    }

    /// <summary>
    /// Returns price item settings by PIS_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetPriceItemSettings(int OFF_Id, List<int> PIS_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_price_item_settings",
                                           args: ["OFF_Id", OFF_Id,
                                                  "PIS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PIS_Ids)]));
    }

    /// <summary>
    /// Returns price item column controls by PIC_Ids. The string PIC_Ids differs from PIS_Ids in
    /// the method above by one letter and must match its own procedure.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetPriceItemColumnControls(int OFF_Id, List<int> PIC_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_price_item_column_controls",
                                           args: ["OFF_Id", OFF_Id,
                                                  "PIC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PIC_Ids)]));
    }

    /// <summary>
    /// Returns package settings by PGS_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetPackageSettings(int OFF_Id, List<int> PGS_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_package_settings",
                                           args: ["OFF_Id", OFF_Id,
                                                  "PGS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PGS_Ids)]));
    }

    /// <summary>
    /// Returns dangerous goods settings by DGS_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetDangerousGoodsSettings(int OFF_Id, List<int> DGS_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_dangerous_goods_settings",
                                           args: ["OFF_Id", OFF_Id,
                                                  "DGS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DGS_Ids)]));
    }

    /// <summary>
    /// Returns dangerous goods column controls by DCC_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetDangerousGoodsColumnControls(int OFF_Id, List<int> DCC_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_dangerous_goods_column_controls",
                                           args: ["OFF_Id", OFF_Id,
                                                  "DCC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DCC_Ids)]));
    }

    /// <summary>
    /// Returns region records by REG_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetRegions(int OFF_Id, List<int> REG_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_regions",
                                           args: ["OFF_Id", OFF_Id,
                                                  "REG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(REG_Ids)]));
    }

    /// <summary>
    /// Returns price service types by PST_Ids, read from k2_cache_get_price_service_types.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetPriceServiceTypes(int OFF_Id, List<int> PST_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_price_service_types",
                                           args: ["OFF_Id", OFF_Id,
                                                  "PST_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PST_Ids)]));
    }

    /// <summary>
    /// Takes its list under the name PST_Ids, the same parameter name GetPriceServiceTypes uses,
    /// but runs k2_cache_get_order_service_types. The two methods therefore share a parameter name
    /// while calling different procedures.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetOrderServiceTypes(int OFF_Id, List<int> PST_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_order_service_types",
                                           args: ["OFF_Id", OFF_Id,
                                                  "PST_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PST_Ids)]));
    }

    /// <summary>
    /// Returns application user records by USR_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetApplicationUsers(int OFF_Id, List<int> USR_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_application_users",
                                           args: ["OFF_Id", OFF_Id,
                                                  "USR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(USR_Ids)]));
    }

    /// <summary>
    /// Returns trail records by TRA_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetTrails(int OFF_Id, List<int> TRA_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_trails",
                                           args: ["OFF_Id", OFF_Id,
                                                  "TRA_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(TRA_Ids)]));
    }

    /// <summary>
    /// Returns payer records by PAY_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetPayers(int OFF_Id, List<int> PAY_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_payers",
                                           args: ["OFF_Id", OFF_Id,
                                                  "PAY_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PAY_Ids)]));
    }

    /// <summary>
    /// Returns delivery options by DEO_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetDeliveryOptions(int OFF_Id, List<int> DEO_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_delivery_options",
                                           args: ["OFF_Id", OFF_Id,
                                                  "DEO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DEO_Ids)]));
    }

    /// <summary>
    /// Returns query set records by QUS_Ids. It is separate from GetQueries below, which uses
    /// QUE_Ids and its own procedure.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetQuerySets(int OFF_Id, List<int> QUS_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_query_sets",
                                           args: ["OFF_Id", OFF_Id,
                                                  "QUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(QUS_Ids)]));
    }

    /// <summary>
    /// Returns query records by QUE_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetQueries(int OFF_Id, List<int> QUE_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_queries",
                                           args: ["OFF_Id", OFF_Id,
                                                  "QUE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(QUE_Ids)]));
    }

    /// <summary>
    /// Returns damage reason records by DAR_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetDamageReasons(int OFF_Id, List<int> DAR_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_damage_reasons",
                                           args: ["OFF_Id", OFF_Id,
                                                  "DAR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DAR_Ids)]));
    }

    /// <summary>
    /// Returns damage type event records by DTE_Ids. This is one of four damage-related methods
    /// here, each with its own procedure and id name.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetDamageTypeEvents(int OFF_Id, List<int> DTE_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_damage_type_events",
                                           args: ["OFF_Id", OFF_Id,
                                                  "DTE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DTE_Ids)]));
    }

    /// <summary>
    /// Returns damage event records by DAE_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetDamageEvents(int OFF_Id, List<int> DAE_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_damage_events",
                                           args: ["OFF_Id", OFF_Id,
                                                  "DAE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DAE_Ids)]));
    }

    /// <summary>
    /// Returns damage type records by DAT_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetDamageTypes(int OFF_Id, List<int> DAT_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_damage_types",
                                           args: ["OFF_Id", OFF_Id,
                                                  "DAT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DAT_Ids)]));
    }

    /// <summary>
    /// Returns holiday records by HOL_Ids from k2_cache_get_holidays. The method name and the
    /// procedure name are spelled differently. Callers compile against the method name and the
    /// database resolves the procedure name, so each must stay as it is.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetHolidaies(int OFF_Id, List<int> HOL_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_holidays",
                                           args: ["OFF_Id", OFF_Id,
                                                  "HOL_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(HOL_Ids)]));
    }

    /// <summary>
    /// Returns GIS provider records by GIP_Ids. As with o_c_r above, the procedure name spells the
    /// acronym as g_i_s.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetGISProviders(int OFF_Id, List<int> GIP_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_g_i_s_providers",
                                           args: ["OFF_Id", OFF_Id,
                                                  "GIP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(GIP_Ids)]));
    }

    /// <summary>
    /// Returns route group records by ROG_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetRouteGroups(int OFF_Id, List<int> ROG_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_route_groups",
                                           args: ["OFF_Id", OFF_Id,
                                                  "ROG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROG_Ids)]));
    }

    /// <summary>
    /// Returns price vehicle type records by PVT_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetPriceVehicleTypes(int OFF_Id, List<int> PVT_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_price_vehicle_types",
                                           args: ["OFF_Id", OFF_Id,
                                                  "PVT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PVT_Ids)]));
    }

    /// <summary>
    /// Returns country records by COU_Ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetCountries(int OFF_Id, List<int> COU_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_countries",
                                           args: ["OFF_Id", OFF_Id,
                                                  "COU_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(COU_Ids)]));
    }

    /// <summary>
    /// Returns service list records by SEL_Ids through the same ExecuteDataSet and ParseResults
    /// path as every other method here.
    /// </summary>
    [MethodAccess(AOB_AccessObject.FOR, ACL_AccessLevel.OfferAccess)]
    public List<ResultContainer> GetServiceLists(int OFF_Id, List<int> SEL_Ids)
    {
        return ParseResults(OFF_Id,
            _databaseAccess.ExecuteDataSet(spName: "k2_cache_get_service_lists",
                                           args: ["OFF_Id", OFF_Id,
                                                  "SEL_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SEL_Ids)]));
    }
}
