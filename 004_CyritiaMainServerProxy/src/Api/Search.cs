/*
 * Serves lookup queries for reference and master data such as countries, currencies, customers,
 * accounts, tax rates and vehicles. Every method copies its arguments one for one into a matching
 * Search…Parameter object. It passes that object to the shared ICallerBase with a literal route of
 * the form "/ApiSearch/" plus the method name plus "/", and returns the typed list that RestCall
 * yields. No filtering, defaulting or validation happens here, so names, codes, ids and
 * includeInactive reach the call exactly as given, null strings included. An exception from
 * RestCall reaches the caller, since nothing here catches it.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee;
using Cyritia.Main.Server.Interfaces.Api;
using Cyritia.Main.Api.Model.Parameters.Api;

namespace Cyritia.Main.ServerProxy.Api {
    /// <summary>
    /// The only state is the caller reference set in the constructor, so an instance carries
    /// nothing from one query to the next.
    /// </summary>
    public class Search : ISearch {
        /// <summary>
        /// Assigned once in the constructor and shared by every query method; readonly keeps it
        /// from being replaced later.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public Search(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        /// <summary>
        /// COU_Name, COU_Code and includeInactive are forwarded unchanged. Whether a null or empty
        /// filter matches everything, and how the filters combine, is settled by whatever handles
        /// the route.
        /// </summary>
        public List<Country> GetAllCountries(int OFF_Id, string COU_Name, string COU_Code, bool includeInactive) {
            return _callerBase.RestCall<List<Country>>("/ApiSearch/GetAllCountries/", new SearchGetAllCountriesParameter
            {
OFF_Id = OFF_Id, COU_Name = COU_Name, COU_Code = COU_Code, includeInactive = includeInactive, 
            });
        }

        public List<Currency> GetAllCurrencies(int OFF_Id, string CUR_Name, string CUR_Code, bool includeInactive) {
            return _callerBase.RestCall<List<Currency>>("/ApiSearch/GetAllCurrencies/", new SearchGetAllCurrenciesParameter
            {
OFF_Id = OFF_Id, CUR_Name = CUR_Name, CUR_Code = CUR_Code, includeInactive = includeInactive, 
            });
        }

        public List<CustomerCategory> GetAllCustomerCategories(int OFF_Id, string CUC_Name, bool includeInactive) {
            return _callerBase.RestCall<List<CustomerCategory>>("/ApiSearch/GetAllCustomerCategories/", new SearchGetAllCustomerCategoriesParameter
            {
OFF_Id = OFF_Id, CUC_Name = CUC_Name, includeInactive = includeInactive, 
            });
        }

        /// <summary>
        /// changedAfter is nullable and is forwarded as null rather than replaced by a default
        /// date. Any meaning of "no lower bound" therefore lies with the route handler.
        /// </summary>
        public List<Customer> GetAllCustomers(int OFF_Id, string CUS_Name, string CUS_CustomerCode, string CUS_CustomerNumber, DateTime? changedAfter, bool includeInactive) {
            return _callerBase.RestCall<List<Customer>>("/ApiSearch/GetAllCustomers/", new SearchGetAllCustomersParameter
            {
OFF_Id = OFF_Id, CUS_Name = CUS_Name, CUS_CustomerCode = CUS_CustomerCode, CUS_CustomerNumber = CUS_CustomerNumber, changedAfter = changedAfter, includeInactive = includeInactive, 
            });
        }

        public List<CustomerInvoiceInterval> GetAllInvoiceIntervals(int OFF_Id, string CII_Name, bool includeInactive) {
            return _callerBase.RestCall<List<CustomerInvoiceInterval>>("/ApiSearch/GetAllInvoiceIntervals/", new SearchGetAllInvoiceIntervalsParameter
            {
OFF_Id = OFF_Id, CII_Name = CII_Name, includeInactive = includeInactive, 
            });
        }

        public List<Region> GetAllRegions(int OFF_Id, string REG_Name, string REG_Code, bool includeInactive) {
            return _callerBase.RestCall<List<Region>>("/ApiSearch/GetAllRegions/", new SearchGetAllRegionsParameter
            {
OFF_Id = OFF_Id, REG_Name = REG_Name, REG_Code = REG_Code, includeInactive = includeInactive, 
            });
        }

        /// <summary>
        /// The method name and route say InvoiceFees, while the element type is
        /// InvoiceAdminFeeGroup. That type is why the InvoiceAdminFee namespace is imported.
        /// </summary>
        public List<InvoiceAdminFeeGroup> GetAllInvoiceFees(int OFF_Id, string IAG_Name, bool includeInactive) {
            return _callerBase.RestCall<List<InvoiceAdminFeeGroup>>("/ApiSearch/GetAllInvoiceFees/", new SearchGetAllInvoiceFeesParameter
            {
OFF_Id = OFF_Id, IAG_Name = IAG_Name, includeInactive = includeInactive, 
            });
        }

        /// <summary>
        /// Like GetAllCurrencyExtras below, this returns group types rather than single records,
        /// filtered by one name string.
        /// </summary>
        public List<FuelExtraGroup> GetAllFuelExtras(int OFF_Id, string FEG_Name, bool includeInactive) {
            return _callerBase.RestCall<List<FuelExtraGroup>>("/ApiSearch/GetAllFuelExtras/", new SearchGetAllFuelExtrasParameter
            {
OFF_Id = OFF_Id, FEG_Name = FEG_Name, includeInactive = includeInactive, 
            });
        }

        public List<CurrencyExtraGroup> GetAllCurrencyExtras(int OFF_Id, string CEG_Name, bool includeInactive) {
            return _callerBase.RestCall<List<CurrencyExtraGroup>>("/ApiSearch/GetAllCurrencyExtras/", new SearchGetAllCurrencyExtrasParameter
            {
OFF_Id = OFF_Id, CEG_Name = CEG_Name, includeInactive = includeInactive, 
            });
        }

        public List<InvoicePaymentCondition> GetAllInvoicePaymentConditions(int OFF_Id, string IPC_Name, bool includeInactive) {
            return _callerBase.RestCall<List<InvoicePaymentCondition>>("/ApiSearch/GetAllInvoicePaymentConditions/", new SearchGetAllInvoicePaymentConditionsParameter
            {
OFF_Id = OFF_Id, IPC_Name = IPC_Name, includeInactive = includeInactive, 
            });
        }

        public List<InvoiceInterestRate> GetAllInvoiceInterestRates(int OFF_Id, string IIR_Name, bool includeInactive) {
            return _callerBase.RestCall<List<InvoiceInterestRate>>("/ApiSearch/GetAllInvoiceInterestRates/", new SearchGetAllInvoiceInterestRatesParameter
            {
OFF_Id = OFF_Id, IIR_Name = IIR_Name, includeInactive = includeInactive, 
            });
        }

        /// <summary>
        /// The argument order here is number then name, unlike the name-then-code order of
        /// GetAllCountries. Both are strings, so swapped positional arguments still compile.
        /// </summary>
        public List<Account> GetAllAccounts(int OFF_Id, string ACC_Number, string ACC_Name, bool includeInactive) {
            return _callerBase.RestCall<List<Account>>("/ApiSearch/GetAllAccounts/", new SearchGetAllAccountsParameter
            {
OFF_Id = OFF_Id, ACC_Number = ACC_Number, ACC_Name = ACC_Name, includeInactive = includeInactive, 
            });
        }

        /// <summary>
        /// Code comes before name here as well, the reverse of GetAllCountries, GetAllCurrencies
        /// and GetAllRegions.
        /// </summary>
        public List<TaxRate> GetAllTaxRates(int OFF_Id, string TAX_Code, string TAX_Name, bool includeInactive) {
            return _callerBase.RestCall<List<TaxRate>>("/ApiSearch/GetAllTaxRates/", new SearchGetAllTaxRatesParameter
            {
OFF_Id = OFF_Id, TAX_Code = TAX_Code, TAX_Name = TAX_Name, includeInactive = includeInactive, 
            });
        }

        /// <summary>
        /// Suppliers, vehicles and subcontractors also take an int id beside the text filters. The
        /// id is a plain int with no null, so a caller must pass some value even when it does not
        /// filter by id.
        /// </summary>
        public List<Supplier> GetAllSuppliers(int OFF_Id, int SUP_Id, string SUP_Code, string SUP_Name, bool includeInactive) {
            return _callerBase.RestCall<List<Supplier>>("/ApiSearch/GetAllSuppliers/", new SearchGetAllSuppliersParameter
            {
OFF_Id = OFF_Id, SUP_Id = SUP_Id, SUP_Code = SUP_Code, SUP_Name = SUP_Name, includeInactive = includeInactive, 
            });
        }

        /// <summary>
        /// Name comes before number here, while suppliers and subcontractors take code before name.
        /// </summary>
        public List<Vehicle> GetAllVehicles(int OFF_Id, int VHC_Id, string VHC_Name, string VHC_Number, bool includeInactive) {
            return _callerBase.RestCall<List<Vehicle>>("/ApiSearch/GetAllVehicles/", new SearchGetAllVehiclesParameter
            {
OFF_Id = OFF_Id, VHC_Id = VHC_Id, VHC_Name = VHC_Name, VHC_Number = VHC_Number, includeInactive = includeInactive, 
            });
        }

        public List<Subcontractor> GetAllSubcontractors(int OFF_Id, int SCO_Id, string SCO_Code, string SCO_Name, bool includeInactive) {
            return _callerBase.RestCall<List<Subcontractor>>("/ApiSearch/GetAllSubcontractors/", new SearchGetAllSubcontractorsParameter
            {
OFF_Id = OFF_Id, SCO_Id = SCO_Id, SCO_Code = SCO_Code, SCO_Name = SCO_Name, includeInactive = includeInactive, 
            });
        }
    }
}
