using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders {
    /// <summary>
    /// Provides methods that process the orders coming from internet.
    /// </summary>
    public class InternetOrders : IInternetOrders, IDatabaseAccesssProperty {
        /// <summary>
        /// Injected data access shared by all web-order operations.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess {
            get { return _databaseAccess; }
        }

        public InternetOrders(IDatabaseAccess databaseAccess) {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Returns orders which are waiting for confirmation or have already been confirmed
        /// </summary>
        /// <param name="OFF_Id">Branch that received the order</param>
        /// <param name="USR_Id">User Id</param>
        /// <returns>internet-Orders (DataSet)</returns>
        [MethodAccess(AOB_AccessObject.prm_assignment, ACL_AccessLevel.Reading)]
        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Reading)]
        public DataSet GetInternetOrdersList(int OFF_Id, int USR_Id) {
            // Only this list query runs with ReadOnly execute settings. The other calls use the
            // defaults.
            return _databaseAccess.ExecuteDataSet(
                new ExecuteSettings { ReadOnly = true },
                "k2_ior_get_internet_orders_list",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id
            );
        }

        /// <summary>
        /// Determines orders which are waiting for confirmation or have already been confirmed
        /// </summary>
        /// <param name="OFF_Id">Branch that received the order</param>
        /// <param name="USR_Id">User Id</param>
        /// <returns>A list of deliveries</returns>
        [MethodAccess(AOB_AccessObject.Order, ACL_AccessLevel.Reading)]
        public List<Delivery> GetInternetOrdersDeliveries(int OFF_Id, int USR_Id) {
            // Same selection as GetInternetOrdersList, but mapped into Delivery objects instead of
            // a raw data set.
            DataSet dsDeliveries = _databaseAccess.ExecuteDataSet(
                "k2_ior_get_internet_orders_deliveries",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id
            );

            return OrderDataStructure.LoadDeliveries(dsDeliveries);
        }

        /// <summary>
        /// Determines the offices that have received orders from internet
        /// </summary>
        /// <param name="OFF_Id">Branch that received the order</param>
        /// <param name="USR_Id">User Id</param>
        /// <returns> A list of offices (DataSet)</returns>
        [MethodAccess(AOB_AccessObject.prm_assignment, ACL_AccessLevel.Reading)]
        public DataSet GetOffices(int OFF_Id, int USR_Id) {
            return _databaseAccess.ExecuteDataSet(
                "k2_ior_get_offices",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id
            );
        }

        /// <summary>
        /// Opens an order from internet
        /// </summary>
        /// <param name="OFF_Id">Branch that received the order</param>
        /// <param name="DEL_Id">Delivery Id</param>
        /// <param name="USR_Id">User Id</param>
        /// <returns>data about the order (DataSet)</returns>
        [MethodAccess(AOB_AccessObject.prm_assignment, ACL_AccessLevel.Reading)]
        public DataSet OpenInternetDelivery(
                int OFF_Id,
                int DEL_Id,
                int USR_Id
            ) {
            // Opening runs under the user id. The procedure decides whether the order is already
            // open by someone else, and this code does not check it.
            return _databaseAccess.ExecuteDataSet(
                "k2_ior_open_internet_order",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id,
                "USR_Id", USR_Id
            );
        }

        /// <summary>
        /// Closes an order from internet
        /// </summary>
        /// <param name="OFF_Id">Branch that received the order</param>
        /// <param name="DEL_Id">Delivery Id</param>
        /// <param name="USR_Id">User Id</param>
        /// <returns>data about the order (DataSet)</returns>
        [MethodAccess(AOB_AccessObject.prm_assignment, ACL_AccessLevel.Reading)]
        public DataSet CloseInternetDelivery(
                int OFF_Id,
                int DEL_Id,
                int USR_Id
            ) {
            // Guarded only by reading access, although the call changes the order's open state.
            return _databaseAccess.ExecuteDataSet(
                "k2_ior_close_internet_order",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id,
                "USR_Id", USR_Id
            );
        }

        /// <summary>
        /// Returns a single order from internet
        /// </summary>
        /// <param name="OFF_Id">Branch that received the order</param>
        /// <param name="DEL_Id">Delivery Id</param>
        /// <returns>data about the order</returns>
        [MethodAccess(AOB_AccessObject.prm_assignment, ACL_AccessLevel.Reading)]
        public DataSet GetSingle(int OFF_Id, int DEL_Id) {
            // Returns the raw data set. An unknown DEL_Id yields whatever the procedure returns,
            // with no null check here.
            return _databaseAccess.ExecuteDataSet(
                "k2_ior_get_single",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id
            );
        }
    }
}
