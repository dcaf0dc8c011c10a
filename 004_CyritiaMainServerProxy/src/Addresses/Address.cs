/*
 * Forwards address and customer operations to the remote API through the injected ICallerBase.
 * These are zip-code and geo-zone lookups, the country list, customer-code checks, saving
 * customers and paying customers, deleting an address, and a family of keyword searches. Each
 * method copies its arguments one for one into a matching parameter object and sends it with a
 * fixed route under /AddressesAddress/. It returns RestCall's result typed as DataSet, int or
 * bool. The searches return untyped DataSets, so no row shape is declared in this file. The class
 * keeps no state beyond the caller and checks no input itself.
 */
using System.Data;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Api.Model.Parameters.Addresses;

namespace Cyritia.Main.ServerProxy.Addresses;

/// <summary>
/// Represents a server side proxy class for handling Address-related operations, interfacing with a server API.
/// Implements the functionality defined in the IAddress interface.
/// </summary>
public class Address : IAddress
{
    /// <summary>
    /// Shared by every method, assigned once in the constructor and never replaced.
    /// </summary>
    private readonly ICallerBase _callerBase;

    /// <summary>
    /// There is no null check: passing null here is only discovered when the first method
    /// dereferences _callerBase.
    /// </summary>
    public Address(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    /// <summary>
    /// Street, street number and city go as separate strings with the country COU_Id. The answer
    /// comes back as a DataSet rather than a single zip code, so it can hold any number of rows.
    /// </summary>
    public System.Data.DataSet SearchZipCodeByStreetNoAndCity(int OFF_Id, int COU_Id, string ADA_Street, string ADA_StreetNo, string City)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/SearchZipCodeByStreetNoAndCity/",
            new AddressSearchZipCodeByStreetNoAndCityParameter { OFF_Id = OFF_Id, COU_Id = COU_Id, ADA_Street = ADA_Street, ADA_StreetNo = ADA_StreetNo, City = City },
            callingMethod: null
        );
    }

    /// <summary>
    /// Only the office id is sent, and the country list is returned as a DataSet.
    /// </summary>
    public System.Data.DataSet GetCountries(int OFF_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/GetCountries/",
            new AddressGetCountriesParameter { OFF_Id = OFF_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// Both the zip code and the city text are forwarded with GZC_Id and COU_Id. The int is
    /// returned as received, and this method adds no default or check for a missing zone.
    /// </summary>
    public int GetGeoZoneForZipCode(int OFF_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity)
    {
        return _callerBase.RestCall<int>(
            "/AddressesAddress/GetGeoZoneForZipCode/",
            new AddressGetGeoZoneForZipCodeParameter { OFF_Id = OFF_Id, GZC_Id = GZC_Id, COU_Id = COU_Id, zipCode = zipCode, zipCity = zipCity },
            callingMethod: null
        );
    }

    /// <summary>
    /// Sends the customer id together with the candidate code and returns the remote bool
    /// unchanged.
    /// </summary>
    public bool CheckCustomerCode(int OFF_Id, int CUS_Id, string CUS_CustomerCode)
    {
        return _callerBase.RestCall<bool>(
            "/AddressesAddress/CheckCustomerCode/",
            new AddressCheckCustomerCodeParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, CUS_CustomerCode = CUS_CustomerCode },
            callingMethod: null
        );
    }

    /// <summary>
    /// The int result is returned as received. The address strings are forwarded untouched, with no
    /// trimming and no replacement of null values.
    /// </summary>
    public int SaveCustomer(int OFF_Id, int CUS_Id, int CUS_COU_Id, string CUS_CustomerCode, string CUS_Name, string CUS_AddrLine1Visit, string CUS_AddrLine2Visit, string CUS_AddrLine3Visit, string CUS_InfoVisit, string CUS_CompanyVisit, string CUS_StreetVisit, string CUS_StreetNoVisit, string CUS_ZipCodeVisit, string CUS_CityVisit, string CUS_StateVisit, string CUS_Phone1, string CUS_FaxNo, string CUS_EntreCode)
    {
        return _callerBase.RestCall<int>(
            "/AddressesAddress/SaveCustomer/",
            new AddressSaveCustomerParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, CUS_COU_Id = CUS_COU_Id, CUS_CustomerCode = CUS_CustomerCode, CUS_Name = CUS_Name, CUS_AddrLine1Visit = CUS_AddrLine1Visit, CUS_AddrLine2Visit = CUS_AddrLine2Visit, CUS_AddrLine3Visit = CUS_AddrLine3Visit, CUS_InfoVisit = CUS_InfoVisit, CUS_CompanyVisit = CUS_CompanyVisit, CUS_StreetVisit = CUS_StreetVisit, CUS_StreetNoVisit = CUS_StreetNoVisit, CUS_ZipCodeVisit = CUS_ZipCodeVisit, CUS_CityVisit = CUS_CityVisit, CUS_StateVisit = CUS_StateVisit, CUS_Phone1 = CUS_Phone1, CUS_FaxNo = CUS_FaxNo, CUS_EntreCode = CUS_EntreCode },
            callingMethod: null
        );
    }

    /// <summary>
    /// Has the same parameter list as SaveCustomer; only the route and the parameter type differ. A
    /// field added to either signature also needs its own line in that method's initializer, since
    /// nothing maps arguments automatically.
    /// </summary>
    public int SavePayingCustomer(int OFF_Id, int CUS_Id, int CUS_COU_Id, string CUS_CustomerCode, string CUS_Name, string CUS_AddrLine1Visit, string CUS_AddrLine2Visit, string CUS_AddrLine3Visit, string CUS_InfoVisit, string CUS_CompanyVisit, string CUS_StreetVisit, string CUS_StreetNoVisit, string CUS_ZipCodeVisit, string CUS_CityVisit, string CUS_StateVisit, string CUS_Phone1, string CUS_FaxNo, string CUS_EntreCode)
    {
        return _callerBase.RestCall<int>(
            "/AddressesAddress/SavePayingCustomer/",
            new AddressSavePayingCustomerParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, CUS_COU_Id = CUS_COU_Id, CUS_CustomerCode = CUS_CustomerCode, CUS_Name = CUS_Name, CUS_AddrLine1Visit = CUS_AddrLine1Visit, CUS_AddrLine2Visit = CUS_AddrLine2Visit, CUS_AddrLine3Visit = CUS_AddrLine3Visit, CUS_InfoVisit = CUS_InfoVisit, CUS_CompanyVisit = CUS_CompanyVisit, CUS_StreetVisit = CUS_StreetVisit, CUS_StreetNoVisit = CUS_StreetNoVisit, CUS_ZipCodeVisit = CUS_ZipCodeVisit, CUS_CityVisit = CUS_CityVisit, CUS_StateVisit = CUS_StateVisit, CUS_Phone1 = CUS_Phone1, CUS_FaxNo = CUS_FaxNo, CUS_EntreCode = CUS_EntreCode },
            callingMethod: null
        );
    }

    /// <summary>
    /// Identifies the address by its full set of fields plus CUS_Id, COU_Id, HUB_Id and
    /// CUS_Id_PairLookup rather than by a single address id. All eighteen values are copied as
    /// given.
    /// </summary>
    public bool DeleteAddress(int OFF_Id, int CUS_Id, int COU_Id, int HUB_Id, string ADR_AddrLine1, string ADR_AddrLine2, string ADR_AddrLine3, string ADR_Company, string ADR_Street, string ADR_StreetNo, string ADR_ZipCode, string ADR_City, string ADR_State, string ADR_EntreCode, string ADR_Phone, string ADR_Info, string ADR_EmailAddress, int CUS_Id_PairLookup)
    {
        return _callerBase.RestCall<bool>(
            "/AddressesAddress/DeleteAddress/",
            new AddressDeleteAddressParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, COU_Id = COU_Id, HUB_Id = HUB_Id, ADR_AddrLine1 = ADR_AddrLine1, ADR_AddrLine2 = ADR_AddrLine2, ADR_AddrLine3 = ADR_AddrLine3, ADR_Company = ADR_Company, ADR_Street = ADR_Street, ADR_StreetNo = ADR_StreetNo, ADR_ZipCode = ADR_ZipCode, ADR_City = ADR_City, ADR_State = ADR_State, ADR_EntreCode = ADR_EntreCode, ADR_Phone = ADR_Phone, ADR_Info = ADR_Info, ADR_EmailAddress = ADR_EmailAddress, CUS_Id_PairLookup = CUS_Id_PairLookup },
            callingMethod: null
        );
    }

    /// <summary>
    /// This and the six MultiSearchCustomer methods after it share one signature and differ only in
    /// route and parameter type. keyWord, payersOnly and REG_Id are forwarded unchanged, including
    /// an empty or null keyWord.
    /// </summary>
    public System.Data.DataSet MultiSearchCustomerCode(int OFF_Id, string keyWord, bool payersOnly, int REG_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchCustomerCode/",
            new AddressMultiSearchCustomerCodeParameter { OFF_Id = OFF_Id, keyWord = keyWord, payersOnly = payersOnly, REG_Id = REG_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// Same request shape as MultiSearchCustomerCode; only the route string selects the name
    /// search.
    /// </summary>
    public System.Data.DataSet MultiSearchCustomerName(int OFF_Id, string keyWord, bool payersOnly, int REG_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchCustomerName/",
            new AddressMultiSearchCustomerNameParameter { OFF_Id = OFF_Id, keyWord = keyWord, payersOnly = payersOnly, REG_Id = REG_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// The phone keyword is sent as typed, and any normalising of its format is left out of this
    /// method.
    /// </summary>
    public System.Data.DataSet MultiSearchCustomerPhone(int OFF_Id, string keyWord, bool payersOnly, int REG_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchCustomerPhone/",
            new AddressMultiSearchCustomerPhoneParameter { OFF_Id = OFF_Id, keyWord = keyWord, payersOnly = payersOnly, REG_Id = REG_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// Sent with the same four values to its own route. The returned DataSet is not filtered or
    /// reshaped here.
    /// </summary>
    public System.Data.DataSet MultiSearchCustomerAddress(int OFF_Id, string keyWord, bool payersOnly, int REG_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchCustomerAddress/",
            new AddressMultiSearchCustomerAddressParameter { OFF_Id = OFF_Id, keyWord = keyWord, payersOnly = payersOnly, REG_Id = REG_Id },
            callingMethod: null
        );
    }

    public System.Data.DataSet MultiSearchCustomerZipCode(int OFF_Id, string keyWord, bool payersOnly, int REG_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchCustomerZipCode/",
            new AddressMultiSearchCustomerZipCodeParameter { OFF_Id = OFF_Id, keyWord = keyWord, payersOnly = payersOnly, REG_Id = REG_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// Like the other customer searches, passes REG_Id through even when the caller has no region
    /// in mind, since the argument is not optional.
    /// </summary>
    public System.Data.DataSet MultiSearchCustomerCity(int OFF_Id, string keyWord, bool payersOnly, int REG_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchCustomerCity/",
            new AddressMultiSearchCustomerCityParameter { OFF_Id = OFF_Id, keyWord = keyWord, payersOnly = payersOnly, REG_Id = REG_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// RestCall returns T directly rather than a Task, so each search blocks the calling thread
    /// until its result arrives. Calling it on every keystroke repeats the call each time.
    /// </summary>
    public System.Data.DataSet MultiSearchCustomerReference(int OFF_Id, string keyWord, bool payersOnly, int REG_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchCustomerReference/",
            new AddressMultiSearchCustomerReferenceParameter { OFF_Id = OFF_Id, keyWord = keyWord, payersOnly = payersOnly, REG_Id = REG_Id },
            callingMethod: null
        );
    }

    /// <summary>
    /// Unlike the customer searches, this one takes SearchCustomers and SearchHubs flags instead of
    /// payersOnly and REG_Id.
    /// </summary>
    public System.Data.DataSet MultiSearchAddressCustomerCode(int OFF_Id, string keyWord, bool SearchCustomers, bool SearchHubs)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressCustomerCode/",
            new AddressMultiSearchAddressCustomerCodeParameter { OFF_Id = OFF_Id, keyWord = keyWord, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs },
            callingMethod: null
        );
    }

    /// <summary>
    /// This and the five address searches after it share one signature: keyWord plus
    /// ADR_CUS_Id_PairLookup and the SearchHistory, SearchCustomers and SearchHubs flags, all
    /// forwarded as given.
    /// </summary>
    public System.Data.DataSet MultiSearchAddressLine1(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressLine1/",
            new AddressMultiSearchAddressLine1Parameter { OFF_Id = OFF_Id, keyWord = keyWord, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, SearchHistory = SearchHistory, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs },
            callingMethod: null
        );
    }

    public System.Data.DataSet MultiSearchAddressLine2(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressLine2/",
            new AddressMultiSearchAddressLine2Parameter { OFF_Id = OFF_Id, keyWord = keyWord, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, SearchHistory = SearchHistory, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs },
            callingMethod: null
        );
    }

    /// <summary>
    /// Differs from the Line1 and Line2 searches only in route and parameter type.
    /// </summary>
    public System.Data.DataSet MultiSearchAddressLine3(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressLine3/",
            new AddressMultiSearchAddressLine3Parameter { OFF_Id = OFF_Id, keyWord = keyWord, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, SearchHistory = SearchHistory, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs },
            callingMethod: null
        );
    }

    public System.Data.DataSet MultiSearchAddressCompany(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressCompany/",
            new AddressMultiSearchAddressCompanyParameter { OFF_Id = OFF_Id, keyWord = keyWord, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, SearchHistory = SearchHistory, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs },
            callingMethod: null
        );
    }

    /// <summary>
    /// Searches addresses by phone with the address-search flags, unlike MultiSearchCustomerPhone,
    /// which uses payersOnly and REG_Id.
    /// </summary>
    public System.Data.DataSet MultiSearchAddressPhone(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressPhone/",
            new AddressMultiSearchAddressPhoneParameter { OFF_Id = OFF_Id, keyWord = keyWord, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, SearchHistory = SearchHistory, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs },
            callingMethod: null
        );
    }

    public System.Data.DataSet MultiSearchAddressState(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressState/",
            new AddressMultiSearchAddressStateParameter { OFF_Id = OFF_Id, keyWord = keyWord, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, SearchHistory = SearchHistory, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs },
            callingMethod: null
        );
    }

    /// <summary>
    /// The Street and City searches add COU_Id and a fourth flag, SearchAddress, to the shared
    /// address-search values.
    /// </summary>
    public System.Data.DataSet MultiSearchAddressStreet(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressStreet/",
            new AddressMultiSearchAddressStreetParameter { OFF_Id = OFF_Id, COU_Id = COU_Id, keyWord = keyWord, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, SearchHistory = SearchHistory, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs, SearchAddress = SearchAddress },
            callingMethod: null
        );
    }

    public System.Data.DataSet MultiSearchAddressCity(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressCity/",
            new AddressMultiSearchAddressCityParameter { OFF_Id = OFF_Id, COU_Id = COU_Id, keyWord = keyWord, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, SearchHistory = SearchHistory, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs, SearchAddress = SearchAddress },
            callingMethod: null
        );
    }

    /// <summary>
    /// The zip-code search also carries ADR_Street and ADR_StreetNo, so the keyword is sent
    /// together with a street and street number.
    /// </summary>
    public System.Data.DataSet MultiSearchAddressZipCode(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, string ADR_Street, string ADR_StreetNo, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/MultiSearchAddressZipCode/",
            new AddressMultiSearchAddressZipCodeParameter { OFF_Id = OFF_Id, COU_Id = COU_Id, keyWord = keyWord, ADR_CUS_Id_PairLookup = ADR_CUS_Id_PairLookup, ADR_Street = ADR_Street, ADR_StreetNo = ADR_StreetNo, SearchHistory = SearchHistory, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs, SearchAddress = SearchAddress },
            callingMethod: null
        );
    }

    /// <summary>
    /// Combines the SearchCustomers and SearchHubs flags of the address searches with the
    /// payersOnly flag of the customer searches, but takes no REG_Id.
    /// </summary>
    public System.Data.DataSet SearchCustomerCode(int OFF_Id, string keyWord, bool SearchCustomers, bool SearchHubs, bool payersOnly)
    {
        return _callerBase.RestCall<System.Data.DataSet>(
            "/AddressesAddress/SearchCustomerCode/",
            new AddressSearchCustomerCodeParameter { OFF_Id = OFF_Id, keyWord = keyWord, SearchCustomers = SearchCustomers, SearchHubs = SearchHubs, payersOnly = payersOnly },
            callingMethod: null
        );
    }

}
