/*
 * Declares address and customer lookup calls, with searches that return untyped DataSet results
 * scoped by OFF_Id and often by COU_Id. Address searches go from street alone to street with city,
 * zip code or street number. The MultiSearch members take a keyword plus flags that choose which
 * sources are included, such as history, customers, hubs or addresses. Customer saving and address
 * deletion take each field as a separate string parameter. Begin and Commit return a bool, while
 * Rollback returns nothing.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Addresses
{
    public interface IAddress
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        /// <summary>
        /// This search takes the street only, and the ByCityZip variant adds city and zip code. The
        /// two SearchZipCode members after it add a street number, and the second also adds a city.
        /// </summary>
        DataSet SearchAddress(int OFF_Id, int COU_Id, string ADA_Street);
        DataSet SearchAddressByCityZip(int OFF_Id, int COU_Id, string ADA_Street, string City, string ZipCode);
        DataSet SearchZipCodeByStreet(int OFF_Id, int COU_Id, string ADA_Street, string ADA_StreetNo);
        DataSet SearchZipCodeByStreetNoAndCity(int OFF_Id, int COU_Id, string ADA_Street, string ADA_StreetNo, string City);
        DataSet SearchZipCode(int OFF_Id, int COU_Id, string AZI_ZipCode);
        DataSet GetCountries(int OFF_Id);
        /// <summary>
        /// Both geo-zone lookups return a plain int and differ only in their third id: SEL_Id here
        /// and PST_Id in the next member.
        /// </summary>
        int GetGeoZoneForZipCodeBySEL(int OFF_Id, int PLI_Id, int SEL_Id, int COU_Id, string zipCode, string zipCity);
        int GetGeoZoneForZipCodePST(int OFF_Id, int PLI_Id, int PST_Id, int COU_Id, string zipCode, string zipCity);

        bool CheckCustomerCode(int OFF_Id, int CUS_Id, string CUS_CustomerCode);
        /// <summary>
        /// SaveCustomer and SavePayingCustomer have the same parameter list and both return int, so
        /// only the member called decides which kind of customer is saved.
        /// </summary>
        int SaveCustomer(int OFF_Id, int CUS_Id, int CUS_COU_Id, string CUS_CustomerCode, string CUS_Name, string CUS_AddrLine1Visit, string CUS_AddrLine2Visit, string CUS_AddrLine3Visit, string CUS_InfoVisit, string CUS_CompanyVisit, string CUS_StreetVisit, string CUS_StreetNoVisit, string CUS_ZipCodeVisit, string CUS_CityVisit, string CUS_StateVisit, string CUS_Phone1, string CUS_FaxNo, string CUS_EntreCode);
        int SavePayingCustomer(int OFF_Id, int CUS_Id, int CUS_COU_Id, string CUS_CustomerCode, string CUS_Name, string CUS_AddrLine1Visit, string CUS_AddrLine2Visit, string CUS_AddrLine3Visit, string CUS_InfoVisit, string CUS_CompanyVisit, string CUS_StreetVisit, string CUS_StreetNoVisit, string CUS_ZipCodeVisit, string CUS_CityVisit, string CUS_StateVisit, string CUS_Phone1, string CUS_FaxNo, string CUS_EntreCode);
        /// <summary>
        /// Deletion is keyed by the full set of address fields plus CUS_Id, HUB_Id and
        /// CUS_Id_PairLookup rather than by one address id, and it returns a bool.
        /// </summary>
        bool DeleteAddress(int OFF_Id, int CUS_Id, int COU_Id, int HUB_Id, string ADR_AddrLine1, string ADR_AddrLine2, string ADR_AddrLine3, string ADR_Company, string ADR_Street, string ADR_StreetNo, string ADR_ZipCode, string ADR_City, string ADR_State, string ADR_EntreCode, string ADR_Phone, string ADR_Info, string ADR_EmailAddress, int CUS_Id_PairLookup);

        /// <summary>
        /// The three customer searches share one shape: a keyword, a payersOnly flag and a REG_Id.
        /// </summary>
        DataSet MultiSearchCustomerCode(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);
        DataSet MultiSearchCustomerName(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);
        DataSet MultiSearchCustomerPhone(int OFF_Id, string keyWord, bool payersOnly, int REG_Id);

        DataSet MultiSearchAddressCustomerCode(int OFF_Id, string keyWord, bool SearchCustomers, bool SearchHubs);

        /// <summary>
        /// From here down, each MultiSearchAddress member also takes ADR_CUS_Id_PairLookup and a
        /// SearchHistory flag. Street, city and zip code add COU_Id and a SearchAddress flag, and
        /// zip code also takes a street and street number.
        /// </summary>
        DataSet MultiSearchAddressLine1(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
        DataSet MultiSearchAddressLine2(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
        DataSet MultiSearchAddressLine3(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
        DataSet MultiSearchAddressCompany(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
        DataSet MultiSearchAddressPhone(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
        DataSet MultiSearchAddressState(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs);
        DataSet MultiSearchAddressStreet(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress);
        DataSet MultiSearchAddressCity(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress);
        DataSet MultiSearchAddressZipCode(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, string ADR_Street, string ADR_StreetNo, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress);

        /// <summary>
        /// Search for customer code.
        /// 1. Compare keyword with start of code.
        /// 2. Compare keyword with end of code.
        /// </summary>
        DataSet SearchCustomerCode(int OFF_Id, string keyWord, bool SearchCustomers, bool SearchHubs, bool payersOnly);
    }
}
