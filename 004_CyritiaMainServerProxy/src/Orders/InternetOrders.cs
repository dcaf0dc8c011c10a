/*
 * Forwards internet-order calls for an office and user to the injected caller: listing orders and
 * their deliveries, fetching offices, and opening, closing or reading one delivery. Each method
 * builds a parameter object named after itself and returns RestCall's result unchanged, so
 * exceptions propagate.
 */
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class InternetOrders : IInternetOrders
    {
        private readonly ICallerBase _callerBase;
        public InternetOrders(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        public DataSet GetInternetOrdersList(int OFF_Id, int USR_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersInternetOrders/GetInternetOrdersList/", new InternetOrdersGetInternetOrdersListParameter { OFF_Id = OFF_Id, USR_Id = USR_Id });
        }
        /// <summary>
        /// Takes the same office and user ids as GetInternetOrdersList, but the result is a typed
        /// list of Delivery rather than an untyped DataSet.
        /// </summary>
        public List<Delivery> GetInternetOrdersDeliveries(int OFF_Id, int USR_Id)
        {
            return _callerBase.RestCall<List<Delivery>>("/OrdersInternetOrders/GetInternetOrdersDeliveries/", new InternetOrdersGetInternetOrdersDeliveriesParameter { OFF_Id = OFF_Id, USR_Id = USR_Id });
        }
        public DataSet GetOffices(int OFF_Id, int USR_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersInternetOrders/GetOffices/", new InternetOrdersGetOfficesParameter { OFF_Id = OFF_Id, USR_Id = USR_Id });
        }
        /// <summary>
        /// OpenInternetDelivery and CloseInternetDelivery take identical arguments and differ only
        /// in route and parameter type. Both return a DataSet.
        /// </summary>
        public DataSet OpenInternetDelivery(int OFF_Id, int DEL_Id, int USR_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersInternetOrders/OpenInternetDelivery/", new InternetOrdersOpenInternetDeliveryParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id, USR_Id = USR_Id });
        }
        public DataSet CloseInternetDelivery(int OFF_Id, int DEL_Id, int USR_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersInternetOrders/CloseInternetDelivery/", new InternetOrdersCloseInternetDeliveryParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id, USR_Id = USR_Id });
        }
        /// <summary>
        /// Unlike the open and close calls, reading a single delivery sends no user id.
        /// </summary>
        public DataSet GetSingle(int OFF_Id, int DEL_Id)
        {
            return _callerBase.RestCall<DataSet>("/OrdersInternetOrders/GetSingle/", new InternetOrdersGetSingleParameter { OFF_Id = OFF_Id, DEL_Id = DEL_Id });
        }
    }
}
