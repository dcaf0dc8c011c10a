/*
 * Declares calls keyed by USR_Id that list orders as a DataSet and as Delivery objects, list
 * offices, and open or close a delivery. GetSingle reads one delivery by DEL_Id alone.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    /// <summary>
    /// Interface with functions for handling internet orders
    /// </summary>
    public interface IInternetOrders
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetInternetOrdersList(int OFF_Id, int USR_Id);
        List<Delivery> GetInternetOrdersDeliveries(int OFF_Id, int USR_Id);
        DataSet GetOffices(int OFF_Id, int USR_Id);
        DataSet OpenInternetDelivery(int OFF_Id, int DEL_Id, int USR_Id);
        DataSet CloseInternetDelivery(int OFF_Id, int DEL_Id, int USR_Id);
        DataSet GetSingle(int OFF_Id, int DEL_Id);
    }
}
