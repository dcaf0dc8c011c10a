/*
 * Declares customer-web order helpers that return frequent addresses, search columns, vehicles,
 * employees, reference settings and templates as DataSets.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Server.Interfaces.Web.Customer
{
    public interface IOrder : ISoaService
    {
        DataSet GetInternetFrequentAddress(int OFF_Id, int IFA_Id);
        DataSet GetInternetOrderSearchColumns(int OFF_Id, int IOS_Id);
        DataSet GetVehicles(int OFF_Id, int SUP_Id);
        DataSet GetEmployees(int OFF_Id, int SUP_Id);
        DataSet SearchAddresses(int OFF_Id, int CUS_Id, bool ShowTerminalAddresses, string keyWord);
        DataSet GetCustomerReferenceSettings(int OFF_Id, int CRE_Id);
        DataSet GetWebTemplates(int OFF_Id, int CUS_Id);
        /// <summary>
        /// Takes and returns a typed Delivery, with both pickup bounds nullable and a start
        /// Address.
        /// </summary>
        Delivery GetCollectionPickupForOrder(int OFF_Id, int HUB_Id, DateTime? earliestPickup, DateTime? latestPickup, Delivery del, Address startAddress);
    }
}
