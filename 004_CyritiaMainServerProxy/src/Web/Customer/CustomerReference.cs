/*
 * Forwards customer reference operations to ICallerBase.RestCall under
 * "/WebCustomerCustomerReference/". Each method packs its arguments into a parameter object named
 * after the class and method, such as CustomerReferenceSaveParameter for Save. GetAll and Delete
 * return the DataSet that RestCall yields, and Save returns its int. No argument is checked or
 * changed here, so nulls and any id values reach RestCall exactly as the caller gave them.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class CustomerReference : ICustomerReference
{
    /// <summary>
    /// Injected once and used by every method; this class keeps no other state between calls.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public CustomerReference(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetAll(int OFF_Id, int CUS_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerCustomerReference/GetAll/", new CustomerReferenceGetAllParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
        });
    }

    /// <summary>
    /// Delete returns a DataSet rather than a flag, so callers read its outcome from whatever
    /// tables RestCall hands back.
    /// </summary>
    public DataSet Delete(int OFF_Id, int CUS_Id, int CRE_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerCustomerReference/Delete/", new CustomerReferenceDeleteParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             CRE_Id = CRE_Id,
        });
    }

    /// <summary>
    /// The argument order here is OFF_Id, CRE_Id, CUS_Id, unlike GetAll and Delete, which take
    /// CUS_Id before CRE_Id. All three are int, so a swapped positional call still compiles and
    /// sends the wrong ids. CRE_Password travels in the parameter object as given, with no hashing
    /// in this class. Adding a permission flag needs a new argument, an initializer entry and a
    /// matching property on CustomerReferenceSaveParameter.
    /// </summary>
    public int Save(int OFF_Id, int CRE_Id, int CUS_Id, string CRE_Name, string CRE_EmailAddress, string CRE_MobilePhone, string CRE_Phone, string CRE_Password, bool CRE_InetUser, bool CRE_AllowOrder, bool CRE_AllowCalculatePrice, bool CRE_AllowMultiOrder, bool CRE_AllowSearch, bool CRE_AllowAddresses, bool CRE_AllowChangeOrder, bool CRE_AllowInvoices, bool CRE_AllowPOD, bool CRE_AllowMap, bool CRE_AllowSettings, bool CRE_AllowUsers, bool CRE_AllowArrivingDeparting, bool CRE_ShowPrices, bool CRE_ShowOnlyReferenceDeliveries)
    {
        return _callerBase.RestCall<int>("/WebCustomerCustomerReference/Save/", new CustomerReferenceSaveParameter()
        {
            OFF_Id = OFF_Id,
             CRE_Id = CRE_Id,
             CUS_Id = CUS_Id,
             CRE_Name = CRE_Name,
             CRE_EmailAddress = CRE_EmailAddress,
             CRE_MobilePhone = CRE_MobilePhone,
             CRE_Phone = CRE_Phone,
             CRE_Password = CRE_Password,
             CRE_InetUser = CRE_InetUser,
             CRE_AllowOrder = CRE_AllowOrder,
             CRE_AllowCalculatePrice = CRE_AllowCalculatePrice,
             CRE_AllowMultiOrder = CRE_AllowMultiOrder,
             CRE_AllowSearch = CRE_AllowSearch,
             CRE_AllowAddresses = CRE_AllowAddresses,
             CRE_AllowChangeOrder = CRE_AllowChangeOrder,
             CRE_AllowInvoices = CRE_AllowInvoices,
             CRE_AllowPOD = CRE_AllowPOD,
             CRE_AllowMap = CRE_AllowMap,
             CRE_AllowSettings = CRE_AllowSettings,
             CRE_AllowUsers = CRE_AllowUsers,
             CRE_AllowArrivingDeparting = CRE_AllowArrivingDeparting,
             CRE_ShowPrices = CRE_ShowPrices,
             CRE_ShowOnlyReferenceDeliveries = CRE_ShowOnlyReferenceDeliveries,
        });
    }
}
