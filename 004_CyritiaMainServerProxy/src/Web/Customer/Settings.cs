/*
 * Reads and saves per-reference settings of the customer web area through RestCall under
 * "/WebCustomerSettings/". The two reads take OFF_Id and CRE_Id and return DataSets, and Save
 * sends the settings fields and returns RestCall's int.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class Settings : ISettings
{
    private readonly ICallerBase _callerBase;

    public Settings(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetCustomerReferenceSettings(int OFF_Id, int CRE_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerSettings/GetCustomerReferenceSettings/", new SettingsGetCustomerReferenceSettingsParameter()
        {
            OFF_Id = OFF_Id,
             CRE_Id = CRE_Id,
        });
    }

    public DataSet GetInternetFrequentAddresses(int OFF_Id, int CRE_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerSettings/GetInternetFrequentAddresses/", new SettingsGetInternetFrequentAddressesParameter()
        {
            OFF_Id = OFF_Id,
             CRE_Id = CRE_Id,
        });
    }

    /// <summary>
    /// CRE_IFA_Id_From and CRE_IFA_Id_To are plain ints, and nothing here checks them against rows
    /// from GetInternetFrequentAddresses. CRE_NumberOfDaysToAddToDate is sent as given, negative
    /// values included.
    /// </summary>
    public int Save(int OFF_Id, int CRE_Id, int CRE_IFA_Id_From, int CRE_IFA_Id_To, int CRE_REG_Id_WebOrder, int CRE_NumberOfDaysToAddToDate, bool CRE_ManualOrderDate, string CRE_AutomaticInternetOrderMessage)
    {
        return _callerBase.RestCall<int>("/WebCustomerSettings/Save/", new SettingsSaveParameter()
        {
            OFF_Id = OFF_Id,
             CRE_Id = CRE_Id,
             CRE_IFA_Id_From = CRE_IFA_Id_From,
             CRE_IFA_Id_To = CRE_IFA_Id_To,
             CRE_REG_Id_WebOrder = CRE_REG_Id_WebOrder,
             CRE_NumberOfDaysToAddToDate = CRE_NumberOfDaysToAddToDate,
             CRE_ManualOrderDate = CRE_ManualOrderDate,
             CRE_AutomaticInternetOrderMessage = CRE_AutomaticInternetOrderMessage,
        });
    }
}
