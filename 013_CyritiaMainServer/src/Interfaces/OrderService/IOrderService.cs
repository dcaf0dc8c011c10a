/*
 * Declares zip code and city lookups by ACO_Id, hub id by code, poller settings, a customer login
 * check and report lookup by credentials, import data by logon, and an order id lookup. Each
 * member takes OFF_Id first.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Server.Interfaces.OrderService
{
    #region IOrderService
    public interface IOrderService
    {
        System.Data.DataSet GetZipCode(int OFF_Id, int ACO_Id, string City);
        System.Data.DataSet GetCity(int OFF_Id, int ACO_Id, string ZipCode);
        int GetHubByCode(int OFF_Id, string HUB_Code);
        System.Data.DataSet GetTransportPoller(int OFF_Id, int EDT_Id);
        bool CheckCustomerLogin(int OFF_Id, int CUS_Id, int EDT_Id, string Username, string Password);
        int GetFreightBillReport(int OFF_Id, int CUS_Id, int EDT_Id, string Username, string Password);
        System.Data.DataSet GetImportDataFromLogon(int OFF_Id, string Username, string Password, int EDT_Id);
        /// <summary>
        /// Accepts DEL_Id, DEL_ExternalId and DEL_FreightBill together and returns one int.
        /// </summary>
        int GetOrderId(int OFF_Id, int DEL_Id, string DEL_ExternalId, string DEL_FreightBill);
    }
    #endregion
}
