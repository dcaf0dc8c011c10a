/*
 * Manages customer reference records (the CRE_ fields) by sending each call to a stored procedure
 * through the injected IDatabaseAccess. GetAll and Delete return the procedure's DataSet
 * unchanged. Save hashes any supplied password before storing the contact data and permission
 * flags, then returns the procedure's scalar as an int. Every method carries the WebOrder/Customer
 * MethodAccess tag and sends OFF_Id to its procedure.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Web.Customer;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Web.Customer;

public class CustomerReference(IDatabaseAccess databaseAccess) : ICustomerReference, IDatabaseAccesssProperty
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    /// <summary>
    /// Exposes the same accessor the methods use, which satisfies IDatabaseAccesssProperty.
    /// </summary>
    public IDatabaseAccess DatabaseAccess => _databaseAccess;

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet GetAll(int OFF_Id, int CUS_Id)
       => _databaseAccess.ExecuteDataSet("k2_inetc_cre_get_all",
           "OFF_Id", OFF_Id, "CUS_Id", CUS_Id);

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public DataSet Delete(int OFF_Id, int CUS_Id, int CRE_Id)
        => _databaseAccess.ExecuteDataSet("k2_inetc_cre_delete",
            "OFF_Id", OFF_Id, "CUS_Id", CUS_Id, "CRE_Id", CRE_Id);

    [MethodAccess(AOB_AccessObject.WebOrder, ACL_AccessLevel.Customer)]
    public int Save(int OFF_Id, int CRE_Id, int CUS_Id, string CRE_Name, string CRE_EmailAddress,
        string CRE_MobilePhone, string CRE_Phone, string CRE_Password,
        bool CRE_InetUser, bool CRE_AllowOrder, bool CRE_AllowCalculatePrice, bool CRE_AllowMultiOrder,
        bool CRE_AllowSearch, bool CRE_AllowAddresses, bool CRE_AllowChangeOrder, bool CRE_AllowInvoices,
        bool CRE_AllowPOD, bool CRE_AllowMap, bool CRE_AllowSettings, bool CRE_AllowUsers,
        bool CRE_AllowArrivingDeparting, bool CRE_ShowPrices, bool CRE_ShowOnlyReferenceDeliveries)
    {
        // With a null or empty password, hashedPassword and pars both stay null, so the password,
        // algorithm, iteration and salt parameters are all sent as null; for example, CRE_Password
        // "" skips hashing entirely.
        string? hashedPassword = null;
        HashCreationParameters? pars = null;
        if (!string.IsNullOrEmpty(CRE_Password))
        {
            // One pars instance must supply both the hash and the stored algorithm, iteration and
            // salt values; otherwise a later check could not reproduce this hash.
            pars = new HashCreationParameters();
            hashedPassword = Encryption.HashString(CRE_Password, pars);
        }
        return Util.CheckForNullInteger(
          _databaseAccess.ExecuteScalar(
                "k2_inetc_cre_save",
                "OFF_Id", OFF_Id,
                "CRE_Id", CRE_Id,
                "CUS_Id", CUS_Id,
                "CRE_Name", CRE_Name,
                "CRE_EmailAddress", CRE_EmailAddress,
                "CRE_Password", hashedPassword,
                "HashAlgorithmName", pars?.GetAlgorithmOid(),
                "HashIterations", pars?.Iterations,
                "CRE_Salt=varbinary", pars?.Salt,
                "CRE_MobilePhone", CRE_MobilePhone,
                "CRE_Phone", CRE_Phone,
                "CRE_InetUser", CRE_InetUser,
                "CRE_AllowOrder", CRE_AllowOrder,
                "CRE_AllowCalculatePrice", CRE_AllowCalculatePrice,
                "CRE_AllowMultiOrder", CRE_AllowMultiOrder,
                "CRE_AllowSearch", CRE_AllowSearch,
                "CRE_AllowAddresses", CRE_AllowAddresses,
                "CRE_AllowChangeOrder", CRE_AllowChangeOrder,
                "CRE_AllowInvoices", CRE_AllowInvoices,
                "CRE_AllowPOD", CRE_AllowPOD,
                "CRE_AllowMap", CRE_AllowMap,
                "CRE_AllowSettings", CRE_AllowSettings,
                "CRE_AllowUsers", CRE_AllowUsers,
                "CRE_AllowArrivingDeparting", CRE_AllowArrivingDeparting,
                "CRE_ShowPrices", CRE_ShowPrices,
                "CRE_ShowOnlyReferenceDeliveries", CRE_ShowOnlyReferenceDeliveries
        ));
    }
}
