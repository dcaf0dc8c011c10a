/*
 * Declares the customer order-entry lookups of the server proxy, nearly all taking OFF_Id first
 * and returning DataSet or int.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Customer
{
    public interface IOrder
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        DataSet GetServiceTypes(int OFF_Id, int CUS_Id, int PLI_Id);
        DataSet GetInternetFrequentAddress(int OFF_Id, int IFA_Id);
        /// <summary>
        /// GetPriceListId and GetDefaultVehicleTypeId return plain int, so the signature offers no
        /// null for a missing value.
        /// </summary>
        int GetPriceListId(int OFF_Id, int CUS_Id);
        int GetDefaultVehicleTypeId(int OFF_Id, int CUS_Id);
        DataSet GetInternetOrderElements(int OFF_Id, int IOS_Id);
        DataSet GetInternetOrderSearchColumns(int OFF_Id, int IOS_Id);
        /// <summary>
        /// SUP_Id is nullable in GetVehicles and GetEmployees.
        /// </summary>
        DataSet GetVehicles(int OFF_Id, int? SUP_Id);
        DataSet GetEmployees(int OFF_Id, int? SUP_Id);
        DataSet SearchAddresses(int OFF_Id, int CUS_Id, bool ShowTerminalAddresses, string keyWord);
        DataSet GetCustomerReferenceSettings(int OFF_Id, int CRE_Id);
        DataSet GetWebTemplates(int OFF_Id, int CUS_Id);
        /// <summary>
        /// This is the only member taking and returning typed models: a Delivery and an Address go
        /// in and a Delivery comes out. Both pickup times are nullable, and System.DateTime is
        /// qualified because the file has no using System.
        /// </summary>
        Delivery GetCollectionPickupForOrder(int OFF_Id, int HUB_Id, System.DateTime? earliestPickup, System.DateTime? latestPickup, Delivery del, Address startAddress);
    }
}
