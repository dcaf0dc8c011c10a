/*
 * Forwards each IOrderService call to the injected ICallerBase. Each method builds a parameter
 * object from its arguments and passes it, with a route string and null, to RestCall<T>, then
 * returns that result unchanged. No state is kept beyond the caller reference, and no argument is
 * checked or changed here, so any validation or error handling happens inside RestCall or beyond
 * it. Each route is the namespace path below ServerProxy joined to the class name, then the method
 * name: OrderService plus OrderService gives "/OrderServiceOrderService/", and GetCity makes
 * "/OrderServiceOrderService/GetCity/".
 */
using Cyritia.Main.Api.Model.Parameters.OrderService;
using Cyritia.Main.Server.Interfaces.OrderService;

namespace Cyritia.Main.ServerProxy.OrderService;

public class OrderService : IOrderService
{
    /// <summary>
    /// Set once by the constructor and read by every method; the class holds no other state.
    /// </summary>
    private readonly ICallerBase _callerBase;
    public OrderService(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }
    public System.Data.DataSet GetZipCode(int OFF_Id, int ACO_Id, string City)
    {
        return _callerBase.RestCall<System.Data.DataSet>("/OrderServiceOrderService/GetZipCode/", new OrderServiceGetZipCodeParameter(){OFF_Id = OFF_Id, ACO_Id = ACO_Id, City = City}, null);
    }
    public System.Data.DataSet GetCity(int OFF_Id, int ACO_Id, string ZipCode)
    {
        return _callerBase.RestCall<System.Data.DataSet>("/OrderServiceOrderService/GetCity/", new OrderServiceGetCityParameter(){OFF_Id = OFF_Id, ACO_Id = ACO_Id, ZipCode = ZipCode}, null);
    }
    public int GetHubByCode(int OFF_Id, string HUB_Code)
    {
        return _callerBase.RestCall<int>("/OrderServiceOrderService/GetHubByCode/", new OrderServiceGetHubByCodeParameter(){OFF_Id = OFF_Id, HUB_Code = HUB_Code}, null);
    }
    public System.Data.DataSet GetTransportPoller(int OFF_Id, int EDT_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>("/OrderServiceOrderService/GetTransportPoller/", new OrderServiceGetTransportPollerParameter(){OFF_Id = OFF_Id, EDT_Id = EDT_Id}, null);
    }
    /// <summary>
    /// Username and Password are placed in the parameter object exactly as given, and the bool
    /// comes straight back from RestCall&lt;bool&gt; with no local interpretation.
    /// </summary>
    public bool CheckCustomerLogin(int OFF_Id, int CUS_Id, int EDT_Id, string Username, string Password)
    {
        return _callerBase.RestCall<bool>("/OrderServiceOrderService/CheckCustomerLogin/", new OrderServiceCheckCustomerLoginParameter(){OFF_Id = OFF_Id, CUS_Id = CUS_Id, EDT_Id = EDT_Id, Username = Username, Password = Password}, null);
    }
    public int GetFreightBillReport(int OFF_Id, int CUS_Id, int EDT_Id, string Username, string Password)
    {
        return _callerBase.RestCall<int>("/OrderServiceOrderService/GetFreightBillReport/", new OrderServiceGetFreightBillReportParameter(){OFF_Id = OFF_Id, CUS_Id = CUS_Id, EDT_Id = EDT_Id, Username = Username, Password = Password}, null);
    }
    public System.Data.DataSet GetImportDataFromLogon(int OFF_Id, string Username, string Password, int EDT_Id)
    {
        return _callerBase.RestCall<System.Data.DataSet>("/OrderServiceOrderService/GetImportDataFromLogon/", new OrderServiceGetImportDataFromLogonParameter(){OFF_Id = OFF_Id, Username = Username, Password = Password, EDT_Id = EDT_Id}, null);
    }
    public int GetOrderId(int OFF_Id, int DEL_Id, string DEL_ExternalId, string DEL_FreightBill)
    {
        return _callerBase.RestCall<int>("/OrderServiceOrderService/GetOrderId/", new OrderServiceGetOrderIdParameter(){OFF_Id = OFF_Id, DEL_Id = DEL_Id, DEL_ExternalId = DEL_ExternalId, DEL_FreightBill = DEL_FreightBill}, null);
    }
}
