/*
 * Declares a confirmation flow in three calls: GetAll lists candidates by keyword and search mode,
 * GetOrdersForConfirmation loads one CUS_Id's deliveries for a period, and SetAsSent marks that
 * period. The Email, FinishedOnly and ReadyForInvoicingOnly flags recur in all three calls.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Orders;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Orders
{
    public interface IDailyConfirmation
    {
        System.Data.DataSet GetAll(int OFF_Id, int REG_Id, string KeyWord, DailyConfirmation.CustomerSearchModes SearchType, DateTime FromDate, DateTime ToDate,
            bool Email, bool FinishedOnly, bool ReadyForInvoicingOnly);

        /// <summary>
        /// Resend appears only here, next to the flags shared with GetAll and SetAsSent.
        /// </summary>
        List<Delivery> GetOrdersForConfirmation(int OFF_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo,
            bool Email, bool Resend, bool FinishedOnly, bool ReadyForInvoicingOnly);
        bool SetAsSent(int OFF_Id, int CUS_Id, DateTime FromDate, DateTime ToDate, bool Email, bool FinishedOnly, bool ReadyForInvoicingOnly);
    }
}
