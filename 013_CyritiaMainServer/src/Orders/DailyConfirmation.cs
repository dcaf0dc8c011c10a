using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Orders {
    /// <summary>
    /// This class returns all necessary data for daily confirmation.
    /// </summary>
    public class DailyConfirmation : IDailyConfirmation, IDatabaseAccesssProperty {
        /// <summary>
        /// Injected data access used for all calls in this class.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess {
            get { return _databaseAccess; }
        }

        public DailyConfirmation(IDatabaseAccess databaseAccess) {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Returns a query for daily confirmation. Returns all offices with customers who match the selection. In addition, an amount is returned for each customer, which indicates how many orders correspond to the selection.
        /// </summary>
        [MethodAccess(AOB_AccessObject.prm_dailycheck, ACL_AccessLevel.Reading)]
        public DataSet GetAll(
                int OFF_Id
                , int REG_Id
                , string KeyWord
                , Cyritia.Main.Model.Orders.DailyConfirmation.CustomerSearchModes SearchType
                , DateTime FromDate
                , DateTime ToDate
                , bool Email
                , bool FinishedOnly
                , bool ReadyForInvoicingOnly
        ) {
            // Enum values not listed below leave searchMode null, and null is passed on to the
            // procedure as it is.
            string searchMode = null;
            switch (SearchType) {
                case Cyritia.Main.Model.Orders.DailyConfirmation.CustomerSearchModes.All:
                    searchMode = "ALL";
                    break;
                case Cyritia.Main.Model.Orders.DailyConfirmation.CustomerSearchModes.CustomerCode:
                    searchMode = "CUSTOMERCODE";
                    break;
                case Cyritia.Main.Model.Orders.DailyConfirmation.CustomerSearchModes.Name:
                    searchMode = "NAME";
                    break;
            }

            // The raw data set is returned unmapped, so callers depend on the procedure's column
            // layout.
            var ds = _databaseAccess.ExecuteDataSet(
                "k2_dco_get_all",
                "OFF_Id", OFF_Id,
                "REG_Id", REG_Id,
                "SearchText", KeyWord,
                "SearchMode", searchMode,
                "FromDate", FromDate,
                "ToDate", ToDate,
                "Email", Email,
                "FinishedOnly", FinishedOnly,
                "ReadyForInvoicingOnly", ReadyForInvoicingOnly
            );

            return ds;
        }

        /// <summary>
        /// Returns all orders that are to be confirmed by a customer from the specified office.
        /// </summary>
        /// <param name="OFF_Id">
        /// Id from office
        /// </param>
        /// <param name="CUS_Id">
        /// Id from customer
        /// </param>
        /// <param name="DateFrom">
        /// Start time
        /// </param>
        /// <param name="DateTo">
        /// End time
        /// </param>
        /// <param name="Email">
        /// true: Confirmation of the order by email; false:
        /// Confirmation of the order by mail
        /// </param>
        /// <param name="Resend">
        /// true: Repeated dispatch already submitted orders; false: only new orders
        /// </param>
        /// <returns>A list of deliveries</returns>
        [MethodAccess(AOB_AccessObject.prm_dailycheck, ACL_AccessLevel.Reading)]
        public List<Delivery> GetOrdersForConfirmation(
                int OFF_Id,
                int CUS_Id,
                DateTime DateFrom,
                DateTime DateTo,
                bool Email,
                bool Resend,
                bool FinishedOnly,
                bool ReadyForInvoicingOnly
        ) {
            // Resend selects whether orders already sent are included again.
            DataSet dsOrders = _databaseAccess.ExecuteDataSet(
                "k2_dco_get_orders_for_confirmation",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "Email", Email,
                "Resend", Resend,
                "FinishedOnly", FinishedOnly,
                "ReadyForInvoicingOnly", ReadyForInvoicingOnly
            );

            return OrderDataStructure.LoadDeliveries(dsOrders);
        }

        /// <summary>
        /// Method sets the Daily Confirmation as already executed.
        /// </summary>
        /// <param name="OFF_Id">
        /// Id from office
        /// </param>
        /// <param name="CUS_Id">
        /// Id from customer
        /// </param>
        /// <param name="FromDate">
        /// First day of selected time range
        /// </param>
        /// <param name="ToDate">
        /// Last day of selected time range
        /// </param>
        /// <param name="Email">
        /// true if orders have been sent via email
        /// </param>
        /// <param name="FinishedOnly">
        /// true if only finished orders are selected
        /// </param>
        /// <param name="ReadyForInvoicingOnly">
        /// true if only orders which are ready for invoicing are selected
        /// </param>
        [MethodAccess(AOB_AccessObject.prm_dailycheck, ACL_AccessLevel.Writing)]
        public bool SetAsSent(
                int OFF_Id,
                int CUS_Id,
                DateTime FromDate,
                DateTime ToDate,
                bool Email,
                bool FinishedOnly,
                bool ReadyForInvoicingOnly
        ) {
            // The same filter values used for the query must be passed here, so that exactly the
            // orders listed are marked as sent. This write requires writing access to
            // prm_dailycheck.
            bool result = _databaseAccess.ExecuteNonQuery(
                "k2_dco_set_as_sent",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id,
                "FromDate", FromDate,
                "ToDate", ToDate,
                "Email", Email,
                "FinishedOnly", FinishedOnly,
                "ReadyForInvoicingOnly", ReadyForInvoicingOnly
            );

            return result;
        }
    }
}
