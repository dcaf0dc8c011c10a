/*
 * Gives filtered list reads of master data for one office, such as countries, currencies,
 * customers, regions, invoice terms, accounts, tax rates, suppliers, vehicles and subcontractors.
 * Each method takes name, code or number strings as filters and an includeInactive flag. Each
 * returns a typed list, not a DataSet.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;

namespace Cyritia.Main.Server.Interfaces.Api;

public interface ISearch
{
    List<Country> GetAllCountries(int OFF_Id, string COU_Name, string COU_Code, bool includeInactive);

    List<Currency> GetAllCurrencies(int OFF_Id, string CUR_Name, string CUR_Code, bool includeInactive);

    List<CustomerCategory> GetAllCustomerCategories(int OFF_Id, string CUC_Name, bool includeInactive);

    /// <summary>
    /// This is the only search with a time filter. The filter is a nullable DateTime, changedAfter.
    /// </summary>
    List<Customer> GetAllCustomers(int OFF_Id, string CUS_Name, string CUS_CustomerCode, string CUS_CustomerNumber, DateTime? changedAfter, bool includeInactive);

    List<CustomerInvoiceInterval> GetAllInvoiceIntervals(int OFF_Id, string CII_Name, bool includeInactive);

    List<Region> GetAllRegions(int OFF_Id, string REG_Name, string REG_Code, bool includeInactive);

    /// <summary>
    /// The returned type is a fee group nested under InvoiceAdminFee, named here through the Model
    /// namespace.
    /// </summary>
    List<Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup> GetAllInvoiceFees(int OFF_Id, string IAG_Name, bool includeInactive);

    List<FuelExtraGroup> GetAllFuelExtras(int OFF_Id, string FEG_Name, bool includeInactive);

    List<CurrencyExtraGroup> GetAllCurrencyExtras(int OFF_Id, string CEG_Name, bool includeInactive);

    List<InvoicePaymentCondition> GetAllInvoicePaymentConditions(int OFF_Id, string IPC_Name, bool includeInactive);

    List<InvoiceInterestRate> GetAllInvoiceInterestRates(int OFF_Id, string IIR_Name, bool includeInactive);

    List<Account> GetAllAccounts(int OFF_Id, string ACC_Number, string ACC_Name, bool includeInactive);

    List<TaxRate> GetAllTaxRates(int OFF_Id, string TAX_Code, string TAX_Name, bool includeInactive);

    /// <summary>
    /// Suppliers, vehicles and subcontractors also take their own id as a filter, beside the code
    /// or number and the name.
    /// </summary>
    List<Supplier> GetAllSuppliers(int OFF_Id, int SUP_Id, string SUP_Code, string SUP_Name, bool includeInactive);

    List<Vehicle> GetAllVehicles(int OFF_Id, int VHC_Id, string VHC_Name, string VHC_Number, bool includeInactive);

    List<Subcontractor> GetAllSubcontractors(int OFF_Id, int SCO_Id, string SCO_Code, string SCO_Name, bool includeInactive);

}
