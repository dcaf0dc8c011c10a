/*
 * Groups the lookups for the customer order routes into one proxy, sending each call to RestCall
 * under "/WebCustomerOrder/". Most methods take OFF_Id plus one to three other values and return a
 * DataSet. GetCollectionPickupForOrder instead sends model objects and gets a Delivery model back,
 * which is why Cyritia.Main.Model.Order is imported.
 */
using Cyritia.Main.Api.Model.Parameters.Web.Customer;
using Cyritia.Main.Model.Order;
using System.Data;
using Cyritia.Main.Server.Interfaces.Web.Customer;

namespace Cyritia.Main.ServerProxy.Web.Customer;

public class Order : IOrder
{
    private readonly ICallerBase _callerBase;

    public Order(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public DataSet GetInternetFrequentAddress(int OFF_Id, int IFA_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerOrder/GetInternetFrequentAddress/", new OrderGetInternetFrequentAddressParameter()
        {
            OFF_Id = OFF_Id,
             IFA_Id = IFA_Id,
        });
    }

    public DataSet GetInternetOrderSearchColumns(int OFF_Id, int IOS_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerOrder/GetInternetOrderSearchColumns/", new OrderGetInternetOrderSearchColumnsParameter()
        {
            OFF_Id = OFF_Id,
             IOS_Id = IOS_Id,
        });
    }

    public DataSet GetVehicles(int OFF_Id, int SUP_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerOrder/GetVehicles/", new OrderGetVehiclesParameter()
        {
            OFF_Id = OFF_Id,
             SUP_Id = SUP_Id,
        });
    }

    public DataSet GetEmployees(int OFF_Id, int SUP_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerOrder/GetEmployees/", new OrderGetEmployeesParameter()
        {
            OFF_Id = OFF_Id,
             SUP_Id = SUP_Id,
        });
    }

    /// <summary>
    /// ShowTerminalAddresses and keyWord pass through unchanged. Empty or null keyWord handling is
    /// left to whatever RestCall reaches.
    /// </summary>
    public DataSet SearchAddresses(int OFF_Id, int CUS_Id, bool ShowTerminalAddresses, string keyWord)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerOrder/SearchAddresses/", new OrderSearchAddressesParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
             ShowTerminalAddresses = ShowTerminalAddresses,
             keyWord = keyWord,
        });
    }

    /// <summary>
    /// Has the same name and arguments as Settings.GetCustomerReferenceSettings, but a separate
    /// route and parameter type, so a change to one does not reach the other.
    /// </summary>
    public DataSet GetCustomerReferenceSettings(int OFF_Id, int CRE_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerOrder/GetCustomerReferenceSettings/", new OrderGetCustomerReferenceSettingsParameter()
        {
            OFF_Id = OFF_Id,
             CRE_Id = CRE_Id,
        });
    }

    public DataSet GetWebTemplates(int OFF_Id, int CUS_Id)
    {
        return _callerBase.RestCall<DataSet>("/WebCustomerOrder/GetWebTemplates/", new OrderGetWebTemplatesParameter()
        {
            OFF_Id = OFF_Id,
             CUS_Id = CUS_Id,
        });
    }

    /// <summary>
    /// The return type and del are written as Cyritia.Main.Model.Order.Delivery because this
    /// namespace declares its own Delivery proxy class. The unqualified name would resolve to that
    /// class ahead of the using directive. del and startAddress go into the parameter object as
    /// given, and the nullable pickup bounds stay null when not set.
    /// </summary>
    public Cyritia.Main.Model.Order.Delivery GetCollectionPickupForOrder(int OFF_Id, int HUB_Id, DateTime? earliestPickup, DateTime? latestPickup, Cyritia.Main.Model.Order.Delivery del, Address startAddress)
    {
        return _callerBase.RestCall<Cyritia.Main.Model.Order.Delivery>("/WebCustomerOrder/GetCollectionPickupForOrder/", new OrderGetCollectionPickupForOrderParameter()
        {
            OFF_Id = OFF_Id,
             HUB_Id = HUB_Id,
             earliestPickup = earliestPickup,
             latestPickup = latestPickup,
             del = del,
             startAddress = startAddress,
        });
    }
}
