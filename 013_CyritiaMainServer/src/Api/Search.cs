/*
 * Serves read-only list lookups for reference and master data such as countries, currencies,
 * customers, tax rates, suppliers, vehicles and subcontractors. Each method forwards its filters
 * unchanged to ExecuteModels on the injected IDatabaseAccess as a fixed command name followed by
 * name/value pairs, and returns the typed model list that call builds. Every lookup is scoped by
 * OFF_Id and carries an IncludeInactive flag, and most take nullable text filters. Apart from the
 * shared database access object, the methods keep no state, so they can be called in any order.
 */
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Api;

namespace Cyritia.Main.Server.Api {
    /// <summary>
    /// DatabaseAccess satisfies IDatabaseAccesssProperty by exposing the same instance that every
    /// lookup here uses.
    /// </summary>
    public class Search : ISearch, IDatabaseAccesssProperty {

        /// <summary>
        /// Readonly and assigned only in the constructor, so every query goes through the database
        /// access object supplied when the instance was built.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Search(IDatabaseAccess databaseAccess) {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Every method in this class carries this same SearchOnes object and Read level tag, so
        /// all the lookups share one access object and level.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.Country> GetAllCountries(
            int OFF_Id,
            string? COU_Name,
            string? COU_Code,
            bool includeInactive) {

            // The parameter names are plain strings paired by position with their values, so a
            // name that does not match the command is not caught in this class.
            return _databaseAccess.ExecuteModels<Model.Country>("k2_api_countries_get_all",
                "OFF_Id", OFF_Id,
                "COU_Name", COU_Name,
                "COU_Code", COU_Code,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.Currency> GetAllCurrencies(
            int OFF_Id,
            string? CUR_Name,
            string? CUR_Code,
            bool includeInactive) {

            // Same shape as the country lookup: OFF_Id, two optional text filters and the inactive
            // flag.
            return _databaseAccess.ExecuteModels<Model.Currency>("k2_api_currencies_get_all",
                "OFF_Id", OFF_Id,
                "CUR_Name", CUR_Name,
                "CUR_Code", CUR_Code,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.CustomerCategory> GetAllCustomerCategories(
            int OFF_Id,
            string? CUC_Name,
            bool includeInactive) {

            return _databaseAccess.ExecuteModels<Model.CustomerCategory>("k2_api_customer_categories_get_all",
                "OFF_Id", OFF_Id,
                "CUC_Name", CUC_Name,
                "IncludeInactive", includeInactive);
        }

        /// <summary>
        /// This lookup has the widest filter set in the class: three optional text filters plus
        /// changedAfter, which is a nullable DateTime so a caller can pass null for it.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.Customer> GetAllCustomers(
            int OFF_Id,
            string? CUS_Name,
            string? CUS_CustomerCode,
            string? CUS_CustomerNumber,
            DateTime? changedAfter,
            bool includeInactive) {

            // C# argument names are not what the command sees. changedAfter goes out as
            // ChangedAfter and includeInactive as IncludeInactive, so renaming a C# parameter does
            // not change the call, but editing a string does.
            return _databaseAccess.ExecuteModels<Model.Customer>("k2_api_customers_get_all",
                "OFF_Id", OFF_Id,
                "CUS_Name", CUS_Name,
                "CUS_CustomerCode", CUS_CustomerCode,
                "CUS_CustomerNumber", CUS_CustomerNumber,
                "ChangedAfter", changedAfter,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.CustomerInvoiceInterval> GetAllInvoiceIntervals(
            int OFF_Id,
            string? CII_Name,
            bool includeInactive) {

            // The element type is CustomerInvoiceInterval, while the command name refers to
            // customer invoice intervals, and CII_Name is the only text filter.
            return _databaseAccess.ExecuteModels<Model.CustomerInvoiceInterval>("k2_api_customer_invoice_intervals_get_all",
                "OFF_Id", OFF_Id,
                "CII_Name", CII_Name,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.Region> GetAllRegions(
            int OFF_Id,
            string? REG_Name,
            string? REG_Code,
            bool includeInactive) {
            // Regions take both a name and a code filter, in that order, matching the order of the
            // C# parameters.
            return _databaseAccess.ExecuteModels<Model.Region>("k2_api_regions_get_all",
                "OFF_Id", OFF_Id,
                "REG_Name", REG_Name,
                "REG_Code", REG_Code,
                "IncludeInactive", includeInactive);
        }

        /// <summary>
        /// The element type is InvoiceAdminFeeGroup, so the results are groups rather than single
        /// fee rows, whatever the method name suggests.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup> GetAllInvoiceFees(
            int OFF_Id,
            string? IAG_Name,
            bool includeInactive) {
            return _databaseAccess.ExecuteModels<Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup>("k2_api_invoice_admin_fees_get_all",
                "OFF_Id", OFF_Id,
                "IAG_Name", IAG_Name,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.FuelExtraGroup> GetAllFuelExtras(
            int OFF_Id,
            string? FEG_Name,
            bool includeInactive) {
            // This lookup returns FuelExtraGroup models, so like the admin fee lookup it works at
            // group level.
            return _databaseAccess.ExecuteModels<Model.FuelExtraGroup>("k2_api_fuel_extra_groups_get_all",
                "OFF_Id", OFF_Id,
                "FEG_Name", FEG_Name,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.CurrencyExtraGroup> GetAllCurrencyExtras(
            int OFF_Id,
            string? CEG_Name,
            bool includeInactive) {
            // This is the currency counterpart of the fuel extra lookup, with one name filter.
            return _databaseAccess.ExecuteModels<Model.CurrencyExtraGroup>("k2_api_currency_extra_groups_get_all",
                "OFF_Id", OFF_Id,
                "CEG_Name", CEG_Name,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.InvoicePaymentCondition> GetAllInvoicePaymentConditions(
            int OFF_Id,
            string? IPC_Name,
            bool includeInactive) {
            return _databaseAccess.ExecuteModels<Model.InvoicePaymentCondition>("k2_api_invoice_payment_conditions_get_all",
                "OFF_Id", OFF_Id,
                "IPC_Name", IPC_Name,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.InvoiceInterestRate> GetAllInvoiceInterestRates(
            int OFF_Id,
            string? IIR_Name,
            bool includeInactive) {
            // Interest rates and payment conditions share the same single name filter pattern.
            return _databaseAccess.ExecuteModels<Model.InvoiceInterestRate>("k2_api_invoice_interest_rates_get_all",
                "OFF_Id", OFF_Id,
                "IIR_Name", IIR_Name,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.Account> GetAllAccounts(
            int OFF_Id,
            string? ACC_Number,
            string? ACC_Name,
            bool includeInactive) {
            // For accounts, the number filter is sent before the name filter.
            return _databaseAccess.ExecuteModels<Model.Account>("k2_api_accounts_get_all",
                "OFF_Id", OFF_Id,
                "ACC_Number", ACC_Number,
                "ACC_Name", ACC_Name,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.TaxRate> GetAllTaxRates(
            int OFF_Id,
            string? TAX_Code,
            string? TAX_Name,
            bool includeInactive) {

            // For tax rates, the code filter comes before the name filter, both optional.
            return _databaseAccess.ExecuteModels<Model.TaxRate>("k2_api_tax_rates_get_all",
                "OFF_Id", OFF_Id,
                "TAX_Code", TAX_Code,
                "TAX_Name", TAX_Name,
                "IncludeInactive", includeInactive);
        }

        /// <summary>
        /// SUP_Id is a non-nullable int, unlike the text filters. Supplier, vehicle and
        /// subcontractor lookups are the only ones taking an id, and the id is the only argument
        /// routed through NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.Supplier> GetAllSuppliers(
            int OFF_Id,
            int SUP_Id,
            string? SUP_Code,
            string? SUP_Name,
            bool includeInactive) {

            // Whatever NullIfZeroOrEmpty returns for SUP_Id, whether the caller passes 0 or 42, is
            // the value sent. The code and name filters go out exactly as given, including null.
            return _databaseAccess.ExecuteModels<Model.Supplier>("k2_api_suppliers_get_all",
                "OFF_Id", OFF_Id,
                "SUP_Id", _databaseAccess.NullIfZeroOrEmpty(SUP_Id),
                "SUP_Code", SUP_Code,
                "SUP_Name", SUP_Name,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.Vehicle> GetAllVehicles(
            int OFF_Id,
            int VHC_Id,
            string? VHC_Name,
            string? VHC_Number,
            bool includeInactive) {

            // VHC_Id follows the same route as SUP_Id above, while VHC_Name and VHC_Number are
            // sent unchanged.
            return _databaseAccess.ExecuteModels<Model.Vehicle>("k2_api_vehicles_get_all",
                "OFF_Id", OFF_Id,
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "VHC_Name", VHC_Name,
                "VHC_Number", VHC_Number,
                "IncludeInactive", includeInactive);
        }

        [MethodAccess(AOB_AccessObject.SearchOnes, ACL_AccessLevel.Read)]
        public List<Model.Subcontractor> GetAllSubcontractors(
            int OFF_Id,
            int SCO_Id,
            string? SCO_Code,
            string? SCO_Name,
            bool includeInactive) {

            // The pairs list SCO_Name before SCO_Code, the reverse of the parameter order. Each
            // value is still written next to its own name string.
            return _databaseAccess.ExecuteModels<Model.Subcontractor>("k2_api_subcontractors_get_all",
                "OFF_Id", OFF_Id,
                "SCO_Id", _databaseAccess.NullIfZeroOrEmpty(SCO_Id),
                "SCO_Name", SCO_Name,
                "SCO_Code", SCO_Code,
                "IncludeInactive", includeInactive);
        }
    }
}
