/*
 * Exposes address, zip-code, geo-zone and customer operations as thin wrappers over stored
 * procedures, all run through one injected IDatabaseAccess. Every public method passes its
 * arguments to a named procedure as alternating parameter-name and value entries. It returns the
 * procedure's data set, scalar or non-query result, adding only integer conversion in the scalar
 * wrappers and NullIfZeroOrEmpty on two ids in DeleteAddress. Each such method carries one or two
 * MethodAccess attributes pairing an access object with a required level. No state is kept beyond
 * the database handle, so calls are independent and may come in any order.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Data;
using Cyritia.Main.Server.Interfaces.Addresses;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Addresses
{
    /// <summary>
    /// The DatabaseAccess property below hands out the same database access instance that every
    /// method of this class runs against.
    /// </summary>
    public class Address : IAddress, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Set once in the constructor and never reassigned, so every call on one Address instance
        /// goes through the same object; a null passed to the constructor is stored unchecked and
        /// only throws a NullReferenceException when a method first uses it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        /// <summary>
        /// Returns the stored reference itself, so work done through this property shares whatever
        /// state that object holds with the calls made here.
        /// </summary>
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        /// <summary>
        /// Standard constructor
        /// </summary>
        public Address(IDatabaseAccess databaseAccess)
        {
            // No validation happens here; construction always succeeds and only stores the
            // reference.
            _databaseAccess = databaseAccess;
        }
        #region SearchZipCode
        /// <summary>
        /// Fetches the zip codes matching the given street, street number and city
        /// </summary>
        [MethodAccess(AOB_AccessObject.None, ACL_AccessLevel.Read)]
        public DataSet SearchZipCodeByStreetNoAndCity(int OFF_Id, int COU_Id, string ADA_Street, string ADA_StreetNo, string City)
        {
            // The five name/value pairs are built as an explicit object array rather than the
            // inline list used by the other calls; office id, country id, street, street number
            // and city are forwarded unchanged, so null or padded strings reach the procedure
            // exactly as given.
            return _databaseAccess.ExecuteDataSet("k2_addr_search_zip_code_addr",
                new object[] { 
                    "OFF_Id", OFF_Id,
                    "COU_Id", COU_Id,
                    "ADA_Street", ADA_Street,
                    "ADA_StreetNo", ADA_StreetNo,
                    "City", City
                });
        }
        #endregion SearchZipCode
        #region GetCountries
        /// <summary>
        /// Guarded only by the maintain-addresses access object at read level, unlike the zip-code
        /// search above, which uses the None access object.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet GetCountries(int OFF_Id)
        {
            // The office id is the only argument, so the data set returned depends on nothing but
            // the office passed in.
            return _databaseAccess.ExecuteDataSet("k2_addr_get_countries", 
                "OFF_Id", OFF_Id);
        }
        #endregion GetCountries

        #region GetZone

        /// <summary>
        /// Two MethodAccess attributes are stacked here, one for the address object and one for the
        /// maintain-addresses object, both at read level; how they combine is decided by the code
        /// that reads the attributes.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public int GetGeoZoneForZipCode(int OFF_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity)
        {
            // The single value from ExecuteScalar goes through Util.CheckForNullInteger to become
            // the int returned; the zipCode and zipCity arguments are sent under the procedure
            // names ZipCode and ZipCity rather than their C# names.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_addr_get_zone_for_zip_code",
                "OFF_Id", OFF_Id,
                "GZC_Id", GZC_Id,
                "COU_Id", COU_Id,
                "ZipCode", zipCode,
                "ZipCity", zipCity
                ));
        }
        #endregion GetZone
        #region Customer Control
        /// <summary>
        /// Callable with read level on either the customers or the address access object.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.Read)]
        public bool CheckCustomerCode(int OFF_Id, int CUS_Id, string CUS_CustomerCode)
        {
            // The comparison turns the converted scalar into a yes/no answer: 0 or any negative
            // number gives true and any positive number gives false, so a scalar of 1 returns
            // false while 0 returns true.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_addr_check_customer_code", 
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "CUS_CustomerCode", CUS_CustomerCode
                )) <= 0;
        }

        /// <summary>
        /// Requires read-and-write on the address access object; all eighteen arguments are
        /// forwarded one to one under procedure parameters of the same names.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.ReadAndWrite)]
        public int SaveCustomer(
            int OFF_Id,
            int CUS_Id,
            int CUS_COU_Id,
            string CUS_CustomerCode,
            string CUS_Name,
            string CUS_AddrLine1Visit,
            string CUS_AddrLine2Visit,
            string CUS_AddrLine3Visit,
            string CUS_InfoVisit,
            string CUS_CompanyVisit,
            string CUS_StreetVisit,
            string CUS_StreetNoVisit,
            string CUS_ZipCodeVisit,
            string CUS_CityVisit,
            string CUS_StateVisit,
            string CUS_Phone1,
            string CUS_FaxNo,
            string CUS_EntreCode)
        {
            // The int returned is the save procedure's scalar after Util.CheckForNullInteger;
            // nothing is trimmed or checked on the way, and because names and values alternate,
            // dropping or adding one entry would shift every later pair out of step.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_addr_save_customer",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "CUS_COU_Id", CUS_COU_Id,
                "CUS_CustomerCode", CUS_CustomerCode,
                "CUS_Name", CUS_Name,
                "CUS_AddrLine1Visit", CUS_AddrLine1Visit,
                "CUS_AddrLine2Visit", CUS_AddrLine2Visit,
                "CUS_AddrLine3Visit", CUS_AddrLine3Visit,
                "CUS_InfoVisit", CUS_InfoVisit,
                "CUS_CompanyVisit", CUS_CompanyVisit,
                "CUS_StreetVisit", CUS_StreetVisit,
                "CUS_StreetNoVisit", CUS_StreetNoVisit,
                "CUS_ZipCodeVisit", CUS_ZipCodeVisit,
                "CUS_CityVisit", CUS_CityVisit,
                "CUS_StateVisit", CUS_StateVisit,
                "CUS_Phone1", CUS_Phone1,
                "CUS_FaxNo", CUS_FaxNo,
                "CUS_EntreCode", CUS_EntreCode
                ));
        }

        /// <summary>
        /// Same access rule and same eighteen-argument signature as SaveCustomer; the two differ
        /// only in which stored procedure they call, so a parameter added to one signature is not
        /// picked up by the other.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.ReadAndWrite)]
        public int SavePayingCustomer(
            int OFF_Id,
            int CUS_Id,
            int CUS_COU_Id,
            string CUS_CustomerCode,
            string CUS_Name,
            string CUS_AddrLine1Visit,
            string CUS_AddrLine2Visit,
            string CUS_AddrLine3Visit,
            string CUS_InfoVisit,
            string CUS_CompanyVisit,
            string CUS_StreetVisit,
            string CUS_StreetNoVisit,
            string CUS_ZipCodeVisit,
            string CUS_CityVisit,
            string CUS_StateVisit,
            string CUS_Phone1,
            string CUS_FaxNo,
            string CUS_EntreCode)
        {
            // Converts the paying-customer procedure's scalar with Util.CheckForNullInteger,
            // exactly as SaveCustomer does for its own procedure.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_addr_save_paying_customer",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "CUS_COU_Id", CUS_COU_Id,
                "CUS_CustomerCode", CUS_CustomerCode,
                "CUS_Name", CUS_Name,
                "CUS_AddrLine1Visit", CUS_AddrLine1Visit,
                "CUS_AddrLine2Visit", CUS_AddrLine2Visit,
                "CUS_AddrLine3Visit", CUS_AddrLine3Visit,
                "CUS_InfoVisit", CUS_InfoVisit,
                "CUS_CompanyVisit", CUS_CompanyVisit,
                "CUS_StreetVisit", CUS_StreetVisit,
                "CUS_StreetNoVisit", CUS_StreetNoVisit,
                "CUS_ZipCodeVisit", CUS_ZipCodeVisit,
                "CUS_CityVisit", CUS_CityVisit,
                "CUS_StateVisit", CUS_StateVisit,
                "CUS_Phone1", CUS_Phone1,
                "CUS_FaxNo", CUS_FaxNo,
                "CUS_EntreCode", CUS_EntreCode
                ));
        }
        #endregion Customer Control

        #region AddressControl

        /// <summary>
        /// Standardize way of handling street, trim surrounding whitespace.
        /// </summary>
        private static string CleanStreet(string str)
        {
            // string.Trim removes leading and trailing whitespace only, so "  Main St  " becomes
            // "Main St" while inner spaces stay; a null argument throws a NullReferenceException
            // because Trim is an instance call.
            return str.Trim();
        }
        #endregion AddressControl
        #region Delete Address
        /// <summary>
        /// Deletion needs delete level on either the maintain-addresses or the customers access
        /// object; the full set of address fields is taken and every one of them is sent to the
        /// procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Delete)]
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Delete)]
        public bool DeleteAddress(
            int OFF_Id,
            int CUS_Id,
            int COU_Id,
            int HUB_Id,
            string ADR_AddrLine1,
            string ADR_AddrLine2,
            string ADR_AddrLine3,
            string ADR_Company,
            string ADR_Street,
            string ADR_StreetNo,
            string ADR_ZipCode,
            string ADR_City,
            string ADR_State,
            string ADR_EntreCode,
            string ADR_Phone,
            string ADR_Info,
            string ADR_EmailAddress,
            int CUS_Id_PairLookup)
        {
            // The bool returned is ExecuteNonQuery's own result. Only COU_Id and CUS_Id_PairLookup
            // go through NullIfZeroOrEmpty; CUS_Id, HUB_Id and all string fields are passed as
            // they arrive, so a zero CUS_Id or HUB_Id reaches the procedure as 0.
            return _databaseAccess.ExecuteNonQuery("k2_addr_delete_address",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "COU_Id", _databaseAccess.NullIfZeroOrEmpty(COU_Id),
                "HUB_Id", HUB_Id,
                "ADR_AddrLine1", ADR_AddrLine1,
                "ADR_AddrLine2", ADR_AddrLine2,
                "ADR_AddrLine3", ADR_AddrLine3,
                "ADR_Company", ADR_Company,
                "ADR_Street", ADR_Street,
                "ADR_StreetNo", ADR_StreetNo,
                "ADR_ZipCode", ADR_ZipCode,
                "ADR_City", ADR_City,
                "ADR_State", ADR_State,
                "ADR_EntreCode", ADR_EntreCode,
                "ADR_Phone", ADR_Phone,
                "ADR_Info", ADR_Info,
                "ADR_EmailAddress", ADR_EmailAddress,
                "CUS_Id_PairLookup", _databaseAccess.NullIfZeroOrEmpty(CUS_Id_PairLookup)
            );
        }
        #endregion Delete Address
        #region Address Search Custom

        #region MultiSearchCustomerCode
        /// <summary>
        /// The seven customer multi-search methods from here on share one shape: office id,
        /// keyword, a payers-only flag and an optional REG_Id defaulting to 0, each callable with
        /// read level on either the customers or the address access object.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.Read)]
        public DataSet MultiSearchCustomerCode(int OFF_Id, string keyWord, bool payersOnly, int REG_Id = 0)
        {
            // REG_Id is sent as a plain int, so a caller that omits it passes 0 to the procedure,
            // not a value routed through NullIfZeroOrEmpty as the zero-able ids in DeleteAddress
            // are.
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_customercode",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "PayersOnly", payersOnly,
                "REG_Id", REG_Id
                );
        }
        #endregion MultiSearchCustomerCode
        #region MultiSearchCustomerName
        /// <summary>
        /// Differs from the code search only in the procedure name; the keyword is forwarded
        /// untouched, so any wildcard or case handling is left to the procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.Read)]
        public DataSet MultiSearchCustomerName(int OFF_Id, string keyWord, bool payersOnly, int REG_Id = 0)
        {
            // The parameter name strings are identical to those of the sibling customer searches;
            // only the procedure name varies.
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_customername",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "PayersOnly", payersOnly,
                "REG_Id", REG_Id
                );
        }
        #endregion MultiSearchCustomerName
        #region MultiSearchCustomerPhone
        /// <summary>
        /// Same contract as the other customer searches; a null keyWord is passed on as null, since
        /// nothing here substitutes an empty string.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.Read)]
        public DataSet MultiSearchCustomerPhone(int OFF_Id, string keyWord, bool payersOnly, int REG_Id = 0)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_customerphone",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "PayersOnly", payersOnly,
                "REG_Id", REG_Id
                );
        }
        #endregion MultiSearchCustomerPhone
        #region MultiSearchCustomerAddress
        /// <summary>
        /// Same four-argument contract, searching by customer address through its own procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.Read)]
        public DataSet MultiSearchCustomerAddress(int OFF_Id, string keyWord, bool payersOnly, int REG_Id = 0)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_customeraddress",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "PayersOnly", payersOnly,
                "REG_Id", REG_Id
                );
        }
        #endregion MultiSearchCustomerAddress
        #region MultiSearchCustomerZipCode
        /// <summary>
        /// Same four-argument contract, searching by customer zip code.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.Read)]
        public DataSet MultiSearchCustomerZipCode(int OFF_Id, string keyWord, bool payersOnly, int REG_Id = 0)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_customerzipcode",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "PayersOnly", payersOnly,
                "REG_Id", REG_Id
                );
        }
        #endregion MultiSearchCustomerZipCode
        #region MultiSearchCustomerCity
        /// <summary>
        /// Same four-argument contract, searching by customer city.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.Read)]
        public DataSet MultiSearchCustomerCity(int OFF_Id, string keyWord, bool payersOnly, int REG_Id = 0)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_customercity",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "PayersOnly", payersOnly,
                "REG_Id", REG_Id
                );
        }
        #endregion MultiSearchCustomerCity
        #region MultiSearchCustomerReference
        /// <summary>
        /// Last of the customer multi-searches, same contract, searching by customer reference.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Customers, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.ADR_Address, ACL_AccessLevel.Read)]
        public DataSet MultiSearchCustomerReference(int OFF_Id, string keyWord, bool payersOnly, int REG_Id = 0)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_customerreference",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "PayersOnly", payersOnly,
                "REG_Id", REG_Id
                );
        }
        #endregion MultiSearchCustomerReference

        #region MultiSearchAddressCustomerCode
        /// <summary>
        /// The address multi-searches from here need read level on the maintain-addresses access
        /// object alone, and take SearchCustomers and SearchHubs flags instead of payersOnly; this
        /// first one has no pair-lookup id or history flag.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressCustomerCode(int OFF_Id, string keyWord, bool SearchCustomers, bool SearchHubs)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_customercode",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs
                );
        }
        #endregion MultiSearchAddressCustomerCode
        #region MultiSearchAddressLine1
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressLine1(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
        {
            // ADR_CUS_Id_PairLookup is sent as the raw int, so 0 reaches the procedure as 0,
            // unlike DeleteAddress, which routes its pair-lookup id through NullIfZeroOrEmpty.
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_line1",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "SearchHistory", SearchHistory,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs
                );
        }
        #endregion MultiSearchAddressLine1
        #region MultiSearchAddressLine2
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressLine2(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_line2",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "SearchHistory", SearchHistory,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs
                );
        }
        #endregion MultiSearchAddressLine2
        #region MultiSearchAddressLine3
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressLine3(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_line3",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "SearchHistory", SearchHistory,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs
                );
        }
        #endregion MultiSearchAddressLine3
        #region MultiSearchAddressCompany
        /// <summary>
        /// Same six-argument shape, calling the company procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressCompany(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_company",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "SearchHistory", SearchHistory,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs
                );
        }
        #endregion MultiSearchAddressCompany
        #region MultiSearchAddressPhone
        /// <summary>
        /// Same six-argument shape, calling the phone procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressPhone(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_phone",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "SearchHistory", SearchHistory,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs
                );
        }
        #endregion MultiSearchAddressPhone
        #region MultiSearchAddressState
        /// <summary>
        /// Same six-argument shape, calling the state procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressState(int OFF_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_state",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "SearchHistory", SearchHistory,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs
                );
        }
        #endregion MultiSearchAddressState
        #region MultiSearchAddressStreet
        /// <summary>
        /// Street and city searches add a country id and a SearchAddress flag to the line-search
        /// shape, giving eight arguments.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressStreet(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_street",
                "OFF_Id", OFF_Id,
                "COU_Id", COU_Id,
                "KeyWord", keyWord,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "SearchHistory", SearchHistory,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs,
                "SearchAddress", SearchAddress
                );
        }
        #endregion MultiSearchAddressStreet
        #region MultiSearchAddressCity
        /// <summary>
        /// Same eight-argument shape as the street search, calling the city procedure.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressCity(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress)
        {
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_city",
                "OFF_Id", OFF_Id,
                "COU_Id", COU_Id,
                "KeyWord", keyWord,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "SearchHistory", SearchHistory,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs,
                "SearchAddress", SearchAddress
                );
        }
        #endregion MultiSearchAddressCity
        #region MultiSearchAddressZipCode
        /// <summary>
        /// Zip-code search takes ten arguments: besides those of the street search it forwards
        /// ADR_Street and ADR_StreetNo, so the procedure also receives a street and number
        /// alongside the keyword.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_ADRS_MaintainAddresses, ACL_AccessLevel.Read)]
        public DataSet MultiSearchAddressZipCode(int OFF_Id, int COU_Id, string keyWord, int ADR_CUS_Id_PairLookup, string ADR_Street, string ADR_StreetNo, bool SearchHistory, bool SearchCustomers, bool SearchHubs, bool SearchAddress)
        {
            // The name/value list holds twenty entries; ADR_Street and ADR_StreetNo sit between
            // the pair-lookup id and the history flag, and each name must stay directly before its
            // value.
            return _databaseAccess.ExecuteDataSet("k2_adr_multisearch_address_zipcode",
                "OFF_Id", OFF_Id,
                "COU_Id", COU_Id,
                "KeyWord", keyWord,
                "ADR_CUS_Id_PairLookup", ADR_CUS_Id_PairLookup,
                "ADR_Street", ADR_Street,
                "ADR_StreetNo", ADR_StreetNo,
                "SearchHistory", SearchHistory,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs,
                "SearchAddress", SearchAddress
                );
        }
        #endregion MultiSearchAddressZipCode
        #endregion Address Search Custom
        #region SearchCustomerCode
        /// <summary>
        /// Guarded by the default-selection access object at read level, and combines the
        /// customer-search payersOnly flag with the address-search SearchCustomers and SearchHubs
        /// flags in one call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ADR_DFLT_DefaultSelection, ACL_AccessLevel.Read)]
        public DataSet SearchCustomerCode(int OFF_Id, string keyWord, bool SearchCustomers, bool SearchHubs, bool payersOnly)
        {
            // Calls k2_adr_search_customercode, a different procedure from
            // k2_adr_multisearch_customercode used by MultiSearchCustomerCode, though both receive
            // the office id and keyword.
            return _databaseAccess.ExecuteDataSet("k2_adr_search_customercode",
                "OFF_Id", OFF_Id,
                "KeyWord", keyWord,
                "SearchCustomers", SearchCustomers,
                "SearchHubs", SearchHubs,
                "PayersOnly", payersOnly
                );
        }
        #endregion SearchCustomerCode
    }
}
