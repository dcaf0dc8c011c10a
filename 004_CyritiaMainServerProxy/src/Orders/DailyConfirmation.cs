/*
 * Relays daily-confirmation queries and the mark-as-sent update through the injected caller's
 * RestCall. Each method copies its arguments into a parameter object named after the method and
 * sends it with a route made of /OrdersDailyConfirmation/ and the method name. The typed result
 * comes back unchanged. The Email, FinishedOnly and ReadyForInvoicingOnly flags appear in every
 * call.
 */
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class DailyConfirmation : IDailyConfirmation
    {
        private readonly ICallerBase _callerBase;
        public DailyConfirmation(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }
        /// <summary>
        /// Filters by REG_Id, KeyWord and SearchType rather than a customer id. The search-mode
        /// enum is qualified with Model.Orders because the bare name DailyConfirmation resolves to
        /// this proxy class.
        /// </summary>
        public DataSet GetAll(int OFF_Id, int REG_Id, string KeyWord, Model.Orders.DailyConfirmation.CustomerSearchModes SearchType, DateTime FromDate, DateTime ToDate, bool Email, bool FinishedOnly, bool ReadyForInvoicingOnly)
        {
            return _callerBase.RestCall<DataSet>("/OrdersDailyConfirmation/GetAll/",
                new DailyConfirmationGetAllParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, KeyWord = KeyWord, SearchType = SearchType, FromDate = FromDate, ToDate = ToDate, Email = Email, FinishedOnly = FinishedOnly, ReadyForInvoicingOnly = ReadyForInvoicingOnly });
        }
        /// <summary>
        /// The date arguments here are named DateFrom and DateTo, unlike FromDate and ToDate in the
        /// other two calls. Resend exists only in this call.
        /// </summary>
        public List<Model.Order.Delivery> GetOrdersForConfirmation(int OFF_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo, bool Email, bool Resend, bool FinishedOnly, bool ReadyForInvoicingOnly)
        {
            return _callerBase.RestCall<List<Model.Order.Delivery>>("/OrdersDailyConfirmation/GetOrdersForConfirmation/",
                new DailyConfirmationGetOrdersForConfirmationParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, DateFrom = DateFrom, DateTo = DateTo, Email = Email, Resend = Resend, FinishedOnly = FinishedOnly, ReadyForInvoicingOnly = ReadyForInvoicingOnly });
        }
        /// <summary>
        /// Takes the same customer, date range and three flags as GetOrdersForConfirmation, minus
        /// Resend, and passes back the bool as returned.
        /// </summary>
        public bool SetAsSent(int OFF_Id, int CUS_Id, DateTime FromDate, DateTime ToDate, bool Email, bool FinishedOnly, bool ReadyForInvoicingOnly)
        {
            return _callerBase.RestCall<bool>("/OrdersDailyConfirmation/SetAsSent/",
                new DailyConfirmationSetAsSentParameter { OFF_Id = OFF_Id, CUS_Id = CUS_Id, FromDate = FromDate, ToDate = ToDate, Email = Email, FinishedOnly = FinishedOnly, ReadyForInvoicingOnly = ReadyForInvoicingOnly });
        }
    }
}
