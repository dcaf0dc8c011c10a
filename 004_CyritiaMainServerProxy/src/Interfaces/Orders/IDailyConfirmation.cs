/*
 * Declares the daily confirmation flow. GetAll lists customers over a date range,
 * GetOrdersForConfirmation loads one customer's deliveries, and SetAsSent marks them. All three
 * take the Email, FinishedOnly and ReadyForInvoicingOnly flags, so passing the same values keeps
 * their sets aligned.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Orders;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    public interface IDailyConfirmation
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetAll(int OFF_Id, int REG_Id, string KeyWord, DailyConfirmation.CustomerSearchModes SearchType, DateTime FromDate, DateTime ToDate, bool Email, bool FinishedOnly, bool ReadyForInvoicingOnly);
        List<Delivery> GetOrdersForConfirmation(int OFF_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo, bool Email, bool Resend, bool FinishedOnly, bool ReadyForInvoicingOnly);
        bool SetAsSent(int OFF_Id, int CUS_Id, DateTime FromDate, DateTime ToDate, bool Email, bool FinishedOnly, bool ReadyForInvoicingOnly);
    }
}
