/*
 * Loads setting records for one office id from the database in batches. Each public method takes
 * an office id and one or two lists of ids and calls a named stored procedure through
 * _databaseAccess.ExecuteDataSet. It then passes the returned data set, with the same office id,
 * to ParseResults and returns that List<ResultContainer> as it is. Every id list goes through
 * GetIdDataTable first and is sent as a table-typed parameter, so a whole list reaches the
 * procedure in one call. The methods share only _databaseAccess and do not call one another.
 */
namespace Cyritia.Main.Server;

using System.Collections.Generic;
using System.Data.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Cache;


public partial class Cache : ICache, IDatabaseAccesssProperty
{
    /// <summary>
    /// The attribute declares the access this method needs, Read on car_carrier; every method in
    /// this file carries the same declaration.
    /// </summary>
    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetMessageGroups(int OFF_Id, List<int> MEG_Ids)
    {
        // ExecuteDataSet takes the procedure name followed by alternating parameter names and
        // values, so "OFF_Id" pairs with OFF_Id and "MEG_Ids=tabletype:Id" with the table built
        // from MEG_Ids; a new parameter needs both halves, name first.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_message_groups",
            "OFF_Id", OFF_Id,
            "MEG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(MEG_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetCustomerCostPools(int OFF_Id, List<int> CCP_Ids)
    {
        // The procedure name string must match the database object exactly; apart from the id
        // parameter name, it is the only thing that differs from the neighbouring methods.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_customer_cost_pools",
            "OFF_Id", OFF_Id,
            "CCP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CCP_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetCustomerStatisticalGroups(int OFF_Id, List<int> CSG_Ids)
    {
        // The text before '=' is the parameter name the procedure expects, and the text after it
        // marks the argument as a table of type Id; every id list in this file is sent the same
        // way.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_customer_statistical_groups",
            "OFF_Id", OFF_Id,
            "CSG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CSG_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetWeightCalculations(int OFF_Id, List<int> WCA_Ids)
    {
        // OFF_Id is used twice, as a procedure parameter and as the first argument to
        // ParseResults; both uses read the one argument, so they cannot disagree.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_weight_calculations",
            "OFF_Id", OFF_Id,
            "WCA_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(WCA_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetServiceTimeGroups(int OFF_Id, List<int> STG_Ids)
    {
        // The whole STG_Ids list, for example [3, 8], goes to the procedure in a single call
        // rather than one call per id.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_service_time_groups",
            "OFF_Id", OFF_Id,
            "STG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(STG_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetPackageIdCalculations(int OFF_Id, List<int> PCA_Ids)
    {
        // The result is whatever list ParseResults builds from the data set; this method adds no
        // filtering, sorting or storing of its own.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_package_id_calculations",
            "OFF_Id", OFF_Id,
            "PCA_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PCA_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetPackageIdExtensions(int OFF_Id, List<int> PIE_Ids)
    {
        // The list is converted before the call, so the procedure receives the table from
        // GetIdDataTable, never the List<int> itself.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_package_id_extensions",
            "OFF_Id", OFF_Id,
            "PIE_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PIE_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetFuelExtraGroups(int OFF_Id, List<int> FEG_Ids)
    {
        // No check is made on OFF_Id or FEG_Ids before the call.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_fuel_extra_groups",
            "OFF_Id", OFF_Id,
            "FEG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(FEG_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetCurrencyExtraGroups(int OFF_Id, List<int> CEG_Ids)
    {
        // Nothing here catches exceptions, so a failure in GetIdDataTable, ExecuteDataSet or
        // ParseResults reaches the caller.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_currency_extra_groups",
            "OFF_Id", OFF_Id,
            "CEG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CEG_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetRouteTypes(int OFF_Id, List<int> ROT_Ids)
    {
        // Renaming ROT_Ids in the signature does not change the database parameter name, which
        // comes only from the string.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_route_types",
            "OFF_Id", OFF_Id,
            "ROT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ROT_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInvoiceAdminFeeGroups(int OFF_Id, List<int> IAG_Ids)
    {
        // The data set is passed straight into ParseResults inside the return expression, and this
        // method keeps no reference to it.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_admin_fee_groups",
            "OFF_Id", OFF_Id,
            "IAG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(IAG_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInvoicePaymentConditions(int OFF_Id, List<int> IPC_Ids)
    {
        // Evaluation order inside the expression: GetIdDataTable runs while the ExecuteDataSet
        // arguments are built, then ExecuteDataSet runs, then ParseResults receives its result.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_payment_conditions",
            "OFF_Id", OFF_Id,
            "IPC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(IPC_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInvoiceInterestRates(int OFF_Id, List<int> IIR_Ids)
    {
        // Another filter would be one more name/value pair after this one, as
        // GetEmployeeProgressiveTaxes does with its second list.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_interest_rates",
            "OFF_Id", OFF_Id,
            "IIR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(IIR_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetCustomerInvoiceIntervals(int OFF_Id, List<int> CII_Ids)
    {
        // The CII prefix in the string follows the argument name only by convention; the string
        // alone reaches the database.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_customer_invoice_intervals",
            "OFF_Id", OFF_Id,
            "CII_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CII_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInvoiceTemplateSchemes(int OFF_Id, List<int> ITS_Ids)
    {
        // Same shape as the other lookups; only the procedure name and the ITS_Ids pair are
        // specific to this method.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_template_schemes",
            "OFF_Id", OFF_Id,
            "ITS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ITS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInvoiceTypes(int OFF_Id, List<int> INT_Ids)
    {
        // INT_Ids is sent under the parameter name "INT_Ids", the text before '='.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_types",
            "OFF_Id", OFF_Id,
            "INT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(INT_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInvoiceExportCollectionSettings(int OFF_Id, List<int> ICS_Ids)
    {
        // The procedure name and the parameter string are separate literals, so renaming one does
        // not update the other.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_export_collection_settings",
            "OFF_Id", OFF_Id,
            "ICS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ICS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetSuppliers(int OFF_Id, List<int> SUP_Ids)
    {
        // Supplier rows are fetched for the given office only, since OFF_Id is sent with the id
        // table.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_suppliers",
            "OFF_Id", OFF_Id,
            "SUP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SUP_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetCompactCustomers(int OFF_Id, List<int> CUS_Ids)
    {
        // The procedure is k2_cache_get_customers_compact while the method is GetCompactCustomers,
        // so search the database by the string, not by the method name.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_customers_compact",
            "OFF_Id", OFF_Id,
            "CUS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CUS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetAccountsReceivableGroups(int OFF_Id, List<int> ARG_Ids)
    {
        // The ARG_Ids table and OFF_Id go in one call; the procedure decides how the two filters
        // combine.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_accounts_receivable_groups",
            "OFF_Id", OFF_Id,
            "ARG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ARG_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInternetOrderSettings(int OFF_Id, List<int> IOS_Ids)
    {
        // As with every lookup here, the return type is the same List<ResultContainer> whatever
        // kind of record the procedure reads.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_internet_order_settings",
            "OFF_Id", OFF_Id,
            "IOS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(IOS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetWebStyleSheets(int OFF_Id, List<int> WSS_Ids)
    {
        // Only the procedure name and the parameter name tie this method to its records;
        // everything else is shared with the methods around it.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_web_style_sheets",
            "OFF_Id", OFF_Id,
            "WSS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(WSS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetImages(int OFF_Id, List<int> IMG_Ids)
    {
        // The id list is sent as given; this method does not remove duplicates or sort it before
        // GetIdDataTable builds the table.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_images",
            "OFF_Id", OFF_Id,
            "IMG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(IMG_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetPriceRoundingTypes(int OFF_Id, List<int> PRR_Ids)
    {
        // OFF_Id is written as the first pair, after the procedure name, matching every other call
        // in this file.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_price_rounding_types",
            "OFF_Id", OFF_Id,
            "PRR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PRR_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetAddressSettings(int OFF_Id, List<int> ADS_Ids)
    {
        // Changing "ADS_Ids" in the string would make the call pass a parameter the procedure does
        // not expect, while the C# still compiles.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_address_settings",
            "OFF_Id", OFF_Id,
            "ADS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ADS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetResourcePriceAccesses(int OFF_Id, List<int> RPA_Ids)
    {
        // The result list goes back to the caller without further processing in this method.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_resource_price_accesses",
            "OFF_Id", OFF_Id,
            "RPA_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(RPA_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetSupplierBillExportCollectionSettings(int OFF_Id, List<int> SCS_Ids)
    {
        // The procedure name here contains "supplier_bill" while the id prefix is SCS; both
        // literals must match the database as written.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_supplier_bill_export_collection_settings",
            "OFF_Id", OFF_Id,
            "SCS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SCS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetSupplierBillIntervals(int OFF_Id, List<int> SII_Ids)
    {
        // SII_Ids is converted and sent like every other single id list in this file.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_supplier_bill_intervals",
            "OFF_Id", OFF_Id,
            "SII_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SII_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetSupplierBillPeriodTypes(int OFF_Id, List<int> SPT_Ids)
    {
        // One round trip to the database per call, whatever the number of ids in SPT_Ids.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_supplier_bill_period_types",
            "OFF_Id", OFF_Id,
            "SPT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SPT_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetSupplierBillExports(int OFF_Id, List<int> SES_Ids)
    {
        // The SES prefix in the string pairs with the SES_Ids argument; the procedure reads it by
        // that name.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_supplier_bill_exports",
            "OFF_Id", OFF_Id,
            "SES_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SES_Ids)));
    }

    /// <summary>
    /// One of two methods here that take two id lists; both are sent to the same procedure.
    /// </summary>
    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetEmployeeProgressiveTaxes(int OFF_Id, List<int> EMP_Ids, List<int> EPT_Ids)
    {
        // Two id tables are sent, each as its own name/value pair after OFF_Id, and the procedure
        // receives both in the same call.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_employee_progressive_taxes",
            "OFF_Id", OFF_Id,
            "EMP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(EMP_Ids),
            "EPT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(EPT_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetBillAdditionTypes(int OFF_Id, List<int> BAT_Ids)
    {
        // BAT_Ids follows the single-list pattern: one table parameter besides OFF_Id.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_bill_addition_types",
            "OFF_Id", OFF_Id,
            "BAT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(BAT_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetConsignmentCostSplits(int OFF_Id, List<int> CCS_Ids)
    {
        // The data set from k2_cache_get_consignment_cost_splits is parsed with the same OFF_Id
        // the procedure received.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_consignment_cost_splits",
            "OFF_Id", OFF_Id,
            "CCS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(CCS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetPaymentImporters(int OFF_Id, List<int> PIM_Ids)
    {
        // Errors from an unknown procedure name surface only at run time, when ExecuteDataSet is
        // called.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_payment_importers",
            "OFF_Id", OFF_Id,
            "PIM_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PIM_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInvoiceNumberSeriess(int OFF_Id, List<int> INS_Ids)
    {
        // The procedure name must stay exactly as written here, matching the database, for the
        // lookup to find it.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_number_seriess",
            "OFF_Id", OFF_Id,
            "INS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(INS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetMaterialSitePriceCollectionCalculations(int OFF_Id, List<int> MAP_Ids)
    {
        // MAP_Ids becomes the "MAP_Ids" table parameter; no other filter besides OFF_Id is sent.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_material_site_price_collection_calculations",
            "OFF_Id", OFF_Id,
            "MAP_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(MAP_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetSalesLedgerExportTransforms(int OFF_Id, List<int> STR_Ids)
    {
        // STR_Ids is passed as a table even when it holds one id, so the procedure always reads a
        // table parameter.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_sales_ledger_export_transforms",
            "OFF_Id", OFF_Id,
            "STR_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(STR_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetOrderReceptionRules(int OFF_Id, List<int> ORU_Ids)
    {
        // ORU_Ids follows the same conversion as the other lists before the single procedure call.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_order_reception_rules",
            "OFF_Id", OFF_Id,
            "ORU_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(ORU_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetPackageColumnControls(int OFF_Id, List<int> PGC_Ids)
    {
        // This method fetches the controls; GetPackageColumnControlSettings below fetches their
        // settings through a separate procedure.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_package_column_controls",
            "OFF_Id", OFF_Id,
            "PGC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PGC_Ids)));
    }

    /// <summary>
    /// Three MethodAccess attributes sit on this method: Read on the two package column control
    /// setting objects and on car_carrier; repeating an attribute on one member compiles only if
    /// the attribute allows multiple use.
    /// </summary>
    [MethodAccess(AOB_AccessObject.pgs_package_column_control_setting, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.pgo_package_column_control_setting_organisation, ACL_AccessLevel.Read)]
    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetPackageColumnControlSettings(int OFF_Id, List<int> PGS_Ids, List<int> PGO_Ids)
    {
        // PGS_Ids and PGO_Ids are sent as two separate tables in one call; the order of the pairs
        // matters only in keeping each name next to its value.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_package_column_control_settings",
            "OFF_Id", OFF_Id,
            "PGS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PGS_Ids),
            "PGO_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(PGO_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInvoiceExportMethods(int OFF_Id, List<int> IEM_Ids)
    {
        // IEM_Ids is sent under "IEM_Ids", with OFF_Id ahead of it as in every call.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_export_methods",
            "OFF_Id", OFF_Id,
            "IEM_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(IEM_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetSupplierBillExportTypes(int OFF_Id, List<int> SET_Ids)
    {
        // The SET prefix is used as the parameter name just as it appears in the argument name.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_supplier_bill_export_types",
            "OFF_Id", OFF_Id,
            "SET_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(SET_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetInvoiceItems(int OFF_Id, List<int> INI_Ids)
    {
        // INI_Ids goes to k2_cache_get_invoice_items in one call, and the parsed list is returned.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_invoice_items",
            "OFF_Id", OFF_Id,
            "INI_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(INI_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetPaymentOccasions(int OFF_Id, List<int> POC_Ids)
    {
        // POC_Ids is converted by GetIdDataTable exactly as the other single lists are.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_payment_occasions",
            "OFF_Id", OFF_Id,
            "POC_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(POC_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetNotificationStatuss(int OFF_Id, List<int> NOS_Ids)
    {
        // The procedure name must match the method's record kind as written, including its ending.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_notification_statuss",
            "OFF_Id", OFF_Id,
            "NOS_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(NOS_Ids)));
    }

    [MethodAccess(AOB_AccessObject.car_carrier, ACL_AccessLevel.Read)]
    public List<ResultContainer> GetTerminologies(int OFF_Id, List<int> DTT_Ids)
    {
        // A further lookup follows this same shape: the attribute, a signature with OFF_Id and an
        // id list, and one name/value pair per list in ExecuteDataSet.
        return ParseResults(OFF_Id, _databaseAccess.ExecuteDataSet(
        "k2_cache_get_terminologies",
            "OFF_Id", OFF_Id,
            "DTT_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(DTT_Ids)));
    }
}
