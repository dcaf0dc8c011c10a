/*
 * Proxies frequent address records of the customer web area through ICallerBase.RestCall under
 * "/WebCustomerInternetFrequentAddress/". Reads come back as DataSets, Save and GetDefaultCountry
 * as ints, and Delete as a bool. Each method copies its arguments into its own parameter object,
 * and no state is kept between calls.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class InternetFrequentAddress : IInternetFrequentAddress
{
    private readonly ICallerBase _callerBase;

    public InternetFrequentAddress(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetAll(int OFF_Id, int CUS_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerInternetFrequentAddress/GetAll/", new InternetFrequentAddressGetAllParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
        });
    }

    /// <summary>
    /// Unlike GetAll and GetSingle, this takes no CUS_Id, only OFF_Id and keyWord. keyWord is
    /// passed as given, including null or empty.
    /// </summary>
    public DataSet GetAddresses(int OFF_Id, string keyWord)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerInternetFrequentAddress/GetAddresses/", new InternetFrequentAddressGetAddressesParameter()
        {
            OFF_Id = OFF_Id,
             keyWord = keyWord,
        });
    }

    /// <summary>
    /// Takes CUS_Id before IFA_Id, while Delete takes IFA_Id first. Both are int, so mixing up the
    /// two orders still compiles and sends the wrong ids.
    /// </summary>
    public DataSet GetSingle(int OFF_Id, int CUS_Id, int IFA_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerInternetFrequentAddress/GetSingle/", new InternetFrequentAddressGetSingleParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             IFA_Id = IFA_Id,
        });
    }

    /// <summary>
    /// All 20 arguments are copied field for field into InternetFrequentAddressSaveParameter.
    /// OFF_Id and IFA_Id are the only ones without a second prefix such as IFA_CUS_Id. The int
    /// result is whatever RestCall returns, and nothing here checks that IFA_CUS_Id matches any
    /// other call's CUS_Id.
    /// </summary>
    public int Save(int OFF_Id, int IFA_Id, int IFA_CUS_Id, int IFA_CRE_Id, int IFA_COU_Id, int IFA_HUB_Id, string IFA_AddrLine1, string IFA_AddrLine2, string IFA_AddrLine3, string IFA_Company, string IFA_Street, string IFA_StreetNo, string IFA_ZipCode, string IFA_City, string IFA_State, string IFA_EntreCode, string IFA_Phone, string IFA_EmailAddress, string IFA_Instructions, string IFA_ExternalCode)
    {
        return _callerBase.RestCall<int>("/WebCustomerInternetFrequentAddress/Save/", new InternetFrequentAddressSaveParameter()
        {
            OFF_Id = OFF_Id,
             IFA_Id = IFA_Id,
             IFA_CUS_Id = IFA_CUS_Id,
             IFA_CRE_Id = IFA_CRE_Id,
             IFA_COU_Id = IFA_COU_Id,
             IFA_HUB_Id = IFA_HUB_Id,
             IFA_AddrLine1 = IFA_AddrLine1,
             IFA_AddrLine2 = IFA_AddrLine2,
             IFA_AddrLine3 = IFA_AddrLine3,
             IFA_Company = IFA_Company,
             IFA_Street = IFA_Street,
             IFA_StreetNo = IFA_StreetNo,
             IFA_ZipCode = IFA_ZipCode,
             IFA_City = IFA_City,
             IFA_State = IFA_State,
             IFA_EntreCode = IFA_EntreCode,
             IFA_Phone = IFA_Phone,
             IFA_EmailAddress = IFA_EmailAddress,
             IFA_Instructions = IFA_Instructions,
             IFA_ExternalCode = IFA_ExternalCode,
        });
    }

    /// <summary>
    /// Returns a bool, unlike CustomerReference.Delete, which returns a DataSet.
    /// </summary>
    public bool Delete(int OFF_Id, int IFA_Id, int CUS_Id)
    {
        return _callerBase.RestCall<bool>("/WebCustomerInternetFrequentAddress/Delete/", new InternetFrequentAddressDeleteParameter()
        {
            OFF_Id = OFF_Id,
             IFA_Id = IFA_Id,
             CUS_Id = CUS_Id,
        });
    }

    /// <summary>
    /// Needs only OFF_Id, and the int returned comes straight from RestCall.
    /// </summary>
    public int GetDefaultCountry(int OFF_Id)
    {
        return _callerBase.RestCall<int>("/WebCustomerInternetFrequentAddress/GetDefaultCountry/", new InternetFrequentAddressGetDefaultCountryParameter()
        {
            OFF_Id = OFF_Id,
        });
    }
}
