/*
 * Covers address and customer handling for one office: zip code and geo zone lookups, customer
 * code checks, saving customers, deleting an address, and many keyword searches. Every method
 * takes the office id first. Most lookups return an untyped DataSet, so callers must rely on the
 * table and column layout that the implementation fills in.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Addresses;

public interface IAddress
{
    /// <summary>
    /// Searches within one country, using street, street number and city strings as keys, and
    /// returns the matches as a DataSet.
    /// </summary>
    DataSet SearchZipCodeByStreetNoAndCity(int OFF_Id, int COU_Id, string ADA_Street, string ADA_StreetNo, string City);

    DataSet GetCountries(int OFF_Id);

    /// <summary>
    /// Returns an int for a zip code. The zip city, GZC_Id and COU_Id are passed with it.
    /// </summary>
    int GetGeoZoneForZipCode(int OFF_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity);

    /// <summary>
    /// Takes the customer id together with the code and returns only a bool.
    /// </summary>
    bool CheckCustomerCode(int OFF_Id, int CUS_Id, string CUS_CustomerCode);
    /// <summary>
    /// SaveCustomer and SavePayingCustomer take the same parameter list: visit address fields plus
    /// CUS_Phone1, CUS_FaxNo and CUS_EntreCode. Both return an int.
    /// </summary>
    int SaveCustomer(int OFF_Id, int CUS_Id, int CUS_COU_Id, string CUS_CustomerCode, string CUS_Name, string CUS_AddrLine1Visit, string CUS_AddrLine2Visit, string CUS_AddrLine3Visit, string CUS_InfoVisit, string CUS_CompanyVisit, string CUS_StreetVisit, string CUS_StreetNoVisit, string CUS_ZipCodeVisit, string CUS_CityVisit, string CUS_StateVisit, string CUS_Phone1, string CUS_FaxNo, string CUS_EntreCode);
    int SavePayingCustomer(int OFF_Id, int CUS_Id, int CUS_COU_Id, string CUS_CustomerCode, string CUS_Name, string CUS_AddrLine1Visit, string CUS_AddrLine2Visit, string CUS_AddrLine3Visit, string CUS_InfoVisit, string CUS_CompanyVisit, string CUS_StreetVisit, string CUS_StreetNoVisit, string CUS_ZipCodeVisit, string CUS_CityVisit, string CUS_StateVisit, string CUS_Phone1, string CUS_FaxNo, string CUS_EntreCode);
    /// <summary>
    /// The address is named by its full set of field values plus customer, country and hub ids, not
    /// by a single address id. A bool is returned.
    /// </summary>
    bool DeleteAddress(int OFF_Id, int CUS_Id, int COU_Id, int HUB_Id, string ADR_AddrLine1, string ADR_AddrLine2, string ADR_AddrLine3, string ADR_Company, string ADR_Street, string ADR_StreetNo, string ADR_ZipCode, string ADR_City, string ADR_State, string ADR_EntreCode, string ADR_Phone, string ADR_Info, string ADR_EmailAddress, int CUS_Id_PairLookup);

    /// <summary>
    /// The customer multi-searches share one shape: a keyword, a payersOnly flag and a region id.
    /// Each method targets the field named in its own name.
    /// </summary>
    DataSet MultiSearchCustomerCode(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);
    DataSet MultiSearchCustomerName(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);
    DataSet MultiSearchCustomerPhone(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);
    DataSet MultiSearchCustomerAddress(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);
    DataSet MultiSearchCustomerZipCode(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);
    DataSet MultiSearchCustomerCity(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);
    DataSet MultiSearchCustomerReference(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);

    /// <summary>
    /// The address multi-searches take flags that choose what to search among customers and hubs.
    /// Every one except this customer code search also takes ADR_CUS_Id_PairLookup and a
    /// SearchHistory flag.
    /// </summary>
    DataSet MultiSearchAddressCustomerCode(int OFF_Id, string keyWord, bool SearchCustomers, bool SearchHubs);
    DataSet MultiSearchAddressLine1(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
    DataSet MultiSearchAddressLine2(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
    DataSet MultiSearchAddressLine3(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
    DataSet MultiSearchAddressCompany(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
    DataSet MultiSearchAddressPhone(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
    DataSet MultiSearchAddressState(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
    /// <summary>
    /// The street, city and zip code searches also take a country id and a SearchAddress flag.
    /// </summary>
    DataSet MultiSearchAddressStreet(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress);
    DataSet MultiSearchAddressCity(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress);
    /// <summary>
    /// Only the zip code search also takes a street and street number next to the keyword.
    /// </summary>
    DataSet MultiSearchAddressZipCode(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, string ADR_Street, string ADR_StreetNo, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress);

    /// <summary>
    /// Unlike the MultiSearchCustomer methods, this search takes no region id. It combines the
    /// customer and hub flags with payersOnly.
    /// </summary>
    DataSet SearchCustomerCode(int OFF_Id, string keyWord, bool SearchCustomers, bool SearchHubs, bool payersOnly);
}
