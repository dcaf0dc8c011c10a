/*
 * Declares per-user access to internet orders: a list as a DataSet or as Delivery models, an
 * office list, a single fetch, and open and close calls for a DEL_Id, each scoped by OFF_Id and,
 * except GetSingle, by USR_Id.
 */
using Cyritia.Main.Model.Order;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IInternetOrders
    {
        System.Data.DataSet GetInternetOrdersList(int OFF_Id, int USR_Id);
        List<Delivery> GetInternetOrdersDeliveries(int OFF_Id, int USR_Id);
        System.Data.DataSet GetOffices(int OFF_Id, int USR_Id);
        System.Data.DataSet OpenInternetDelivery(int OFF_Id, int DEL_Id, int USR_Id);
        System.Data.DataSet CloseInternetDelivery(int OFF_Id, int DEL_Id, int USR_Id);
        System.Data.DataSet GetSingle(int OFF_Id, int DEL_Id);
    }
}
