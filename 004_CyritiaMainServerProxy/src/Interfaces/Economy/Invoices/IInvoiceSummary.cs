namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System;
    using System.Collections.Generic;
    using System.Data;

    using Cyritia.Main.Model;

    /// <summary>
    /// To list behind scenes invoice header. 
    /// </summary>
    public interface IInvoiceSummary
    {
        /// <summary>
        /// Returns whether a transaction was started. This interface only reads.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// Each IPT_ flag includes one invoice nature, 1 to 6, as listed under PrintGetData.
        /// ExpiredOnly has no DaysExpired threshold here.
        /// </summary>
        List<InvoiceSummaryCustomerData> SearchCustomers2(
            int OFF_Id,
            DateTime DateFrom,
            DateTime DateTo,
            bool ExpiredOnly,
            bool IncludeOpen,
            bool IncludePayed,
            bool IPT_1_Invoice,
            bool IPT_2_Correction,
            bool IPT_3_Interest,
            bool IPT_4_Manual,
            bool IPT_5_ManualCorrection,
            bool IPT_6_Kickback,
            int REG_Id);

        /// <summary>
        /// Gets summary information of a customer for printing purposes
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="CUS_Id">Customer Id</param>
        /// <returns></returns>
        DataSet PrintGetHeader(int OFF_Id, int CUS_Id);

        /// <summary>
        /// Gets summary information of a customer for printing purposes.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="CUS_Id">Customer Id</param>
        /// <param name="DateFrom">Search date from</param>
        /// <param name="DateTo">Search date to</param>
        /// <param name="ExpiredOnly">If 1, only expired invoices are returned</param>
        /// <param name="DaysExpired">Minimum expired days when ExpiredOnly = 1</param>
        /// <param name="IncludeOpen">If 1, open invoices are returned</param>
        /// <param name="IncludePayed">If 1, payed invoices are returned</param>
        /// <param name="IncludeReminders">If 1, invoice reminders are returned</param>
        /// <param name="IPT_1_Invoice">If 1, Invoice Nature 1 -> Invoces are returned</param>
        /// <param name="IPT_2_Correction">If 1, Invoice Nature 2 -> Credit notes are returned</param>
        /// <param name="IPT_3_Interest">If 1, Invoice Nature 3 -> Interest invoices are returned</param>
        /// <param name="IPT_4_Manual">If 1, Invoice Nature 4 -> Manual invoices are returned</param>
        /// <param name="IPT_5_ManualCorrection">If 1, Invoice Nature 5 -> Manual correction invoices are returned</param>
        /// <param name="IPT_6_Kickback">If 1, Invoice Nature 6 -> Kickback invoices are returned</param>
        /// <param name="REG_Id">Region</param>
        /// <returns></returns>
        DataSet PrintGetData(
            int OFF_Id,
            int CUS_Id,
            DateTime DateFrom,
            DateTime DateTo,
            bool ExpiredOnly,
            int DaysExpired,
            bool IncludeOpen,
            bool IncludePayed,
            bool IncludeReminders,
            bool IPT_1_Invoice,
            bool IPT_2_Correction,
            bool IPT_3_Interest,
            bool IPT_4_Manual,
            bool IPT_5_ManualCorrection,
            bool IPT_6_Kickback,
            int REG_Id);
    }
}
