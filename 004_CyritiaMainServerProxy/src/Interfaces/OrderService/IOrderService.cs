/*
 * Declares lookups for order intake: zip code from city and city from zip code under an ACO_Id,
 * hub id from code, transport poller data, customer login checks and import data by logon.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.OrderService
{
    public interface IOrderService
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetZipCode(int OFF_Id, int ACO_Id, string City);
        DataSet GetCity(int OFF_Id, int ACO_Id, string ZipCode);
        int GetHubByCode(int OFF_Id, string HUB_Code);
        DataSet GetTransportPoller(int OFF_Id, int EDT_Id);
        bool CheckCustomerLogin(int OFF_Id, int CUS_Id, int EDT_Id, string Username, string Password);
        int GetFreightBillReport(int OFF_Id, int CUS_Id, int EDT_Id, string Username, string Password);
        DataSet GetImportDataFromLogon(int OFF_Id, string Username, string Password);
        /// <summary>
        /// DEL_Id is nullable, so a caller may omit it and pass only DEL_ExternalId or
        /// DEL_FreightBill.
        /// </summary>
        int GetOrderId(int OFF_Id, int? DEL_Id, string DEL_ExternalId, string DEL_FreightBill);
    }
}
