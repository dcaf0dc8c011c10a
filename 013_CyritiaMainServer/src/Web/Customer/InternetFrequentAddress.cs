/*
 * Maintains a customer's frequent addresses for web ordering: listing them, searching by keyword,
 * fetching one, saving, deleting, and reading the default country for an OFF_Id. Each method is
 * one stored procedure call. Save and GetDefaultCountry convert a scalar with
 * Util.CheckForNullInteger, Delete returns ExecuteNonQuery's bool, and the rest return DataSets.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer;

public class InternetFrequentAddress(IDatabaseAccess databaseAccess) : IInternetFrequentAddress, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetAll(int OFF_Id, int CUS_Id)
        => _databaseAccess.ExecuteDataSet("k2_inetc_ifa_get_all",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id);

    /// <summary>
    /// The search sends only OFF_Id and keyWord; no customer id is passed to the procedure.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetAddresses(int OFF_Id, string keyWord)
       => _databaseAccess.ExecuteDataSet("k2_inetc_ifa_get_addresses",
               "OFF_Id", OFF_Id,
               "keyWord", keyWord);

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetSingle(int OFF_Id, int CUS_Id, int IFA_Id)
       => _databaseAccess.ExecuteDataSet("k2_inetc_ifa_get_single",
               "OFF_Id", OFF_Id,
               "CUS_Id", CUS_Id,
               "IFA_Id", IFA_Id);

    /// <summary>
    /// IFA_HUB_Id is the only value wrapped in NullIfZeroOrEmpty, while the other ids, including
    /// IFA_COU_Id, go through unchanged. The nullable strings are forwarded as null when unset. The
    /// procedure's scalar comes back as an int.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public int Save(
            int OFF_Id,
            int IFA_Id,
            int IFA_CUS_Id,
            int IFA_CRE_Id,
            int IFA_COU_Id,
            int IFA_HUB_Id,
            string IFA_AddrLine1,
            string IFA_AddrLine2,
            string IFA_AddrLine3,
            string IFA_Company,
            string IFA_Street,
            string IFA_StreetNo,
            string? IFA_ZipCode,
            string? IFA_City,
            string? IFA_State,
            string IFA_EntreCode,
            string? IFA_Phone,
            string? IFA_EmailAddress,
            string? IFA_Instructions,
            string? IFA_ExternalCode)
        => Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar("k2_inetc_ifa_save",
                "OFF_Id", OFF_Id,
                "IFA_Id", IFA_Id,
                "IFA_CUS_Id", IFA_CUS_Id,
                "IFA_CRE_Id", IFA_CRE_Id,
                "IFA_COU_Id", IFA_COU_Id,
                "IFA_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(IFA_HUB_Id),
                "IFA_AddrLine1", IFA_AddrLine1,
                "IFA_AddrLine2", IFA_AddrLine2,
                "IFA_AddrLine3", IFA_AddrLine3,
                "IFA_Company", IFA_Company,
                "IFA_Street", IFA_Street,
                "IFA_StreetNo", IFA_StreetNo,
                "IFA_ZipCode", IFA_ZipCode,
                "IFA_City", IFA_City,
                "IFA_State", IFA_State,
                "IFA_EntreCode", IFA_EntreCode,
                "IFA_Phone", IFA_Phone,
                "IFA_EmailAddress", IFA_EmailAddress,
                "IFA_Instructions", IFA_Instructions,
                "IFA_ExternalCode", IFA_ExternalCode));

    /// <summary>
    /// The argument order is OFF_Id, IFA_Id, CUS_Id, unlike GetSingle's OFF_Id, CUS_Id, IFA_Id. All
    /// three are int, so a swapped call still compiles and sends the wrong ids.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public bool Delete(int OFF_Id, int IFA_Id, int CUS_Id)
        => _databaseAccess.ExecuteNonQuery("k2_inetc_ifa_delete",
                "OFF_Id", OFF_Id,
                "IFA_Id", IFA_Id,
                "CUS_Id", CUS_Id);

    /// <summary>
    /// Returns the procedure's scalar for OFF_Id, converted to an int by CheckForNullInteger.
    /// </summary>
    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public int GetDefaultCountry(int OFF_Id)
        => Util.CheckForNullInteger(
            _databaseAccess.ExecuteScalar("k2_inetc_ifa_get_default_country",
                "OFF_Id", OFF_Id));
}
