namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System;
    using System.Data;

    using Cyritia.Main.Model;
    using Cyritia.Main.Model.Economy.Invoices;

    /// <summary>
    /// With invoice reminders, we have a concept of reminders that are grouped to occasions.
    /// when one sends an occasion with reminders.
    /// </summary>
    public interface IInvoiceReminder
    {
        /// <summary>
        /// Returns whether a transaction was started. Occasion and reminder creation belong in one
        /// transaction.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// Need to get new occasion for reminder creation.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="LatestOnly">if true, only the latest remind occasion is returned</param>
        /// <returns></returns>
        System.Collections.Generic.List<InvoiceReminderOccasion> GetOccasions2(
            int OFF_Id,
            bool LatestOnly);

        /// <summary>
        /// List-returning variant of SearchInvoicesReminders, with the same parameters.
        /// </summary>
        System.Collections.Generic.List<Cyritia.Main.Model.InvoiceReminder> SearchInvoicesReminders2(
            int OFF_Id,
            Cyritia.Main.Model.Economy.Invoices.InvoiceReminder.SearchModes SearchMode,
            string SearchKey,
            DateTime DateFrom,
            DateTime DateTo,
            bool OpenOnly,
            bool UnpaidOnly,
            int REG_Id);

        /// <summary>
        /// Search Invoices and Reminders stored as reminders. Not calculated anymore.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="SearchMode">One of 0:= All, 1:= Contract, 2:= Customer, 3:= Invoice, 4:= Reminder</param>
        /// <param name="SearchKey">Search key. Can be caustomer code, contract, invoice period, invoice number, reminder period</param>
        /// <param name="DateFrom">From date</param>
        /// <param name="DateTo">To date</param>
        /// <param name="OpenOnly">If 1 only open invoices and reminders are returned</param>
        /// <param name="UnpaidOnly">If 1 only non paid invoices and remainders are returned</param>
        /// <param name="REG_Id">Selected regions</param>
        /// <returns></returns>
        DataSet SearchInvoicesReminders(
            int OFF_Id,
            Cyritia.Main.Model.Economy.Invoices.InvoiceReminder.SearchModes SearchMode,
            string SearchKey,
            DateTime DateFrom,
            DateTime DateTo,
            bool OpenOnly,
            bool UnpaidOnly,
            int REG_Id);

        /// <summary>
        /// Deletes invoice reminder and posts verification document:
        /// 1) Inserts records into the invoice verification header table (tInvHeaderVerification)
        /// 2) Inserts records into the invoice verification rows table (tInvRowVerification)
        /// </summary>
        /// <param name="OFF_Id">Office ID</param>
        /// <param name="IRE_Id">Invoice reminder ID</param>
        /// <returns></returns>
        bool DeleteInvoiceReminder(int OFF_Id, int IRE_Id);

        /// <summary>
        /// Check before DeleteOccasion.
        /// </summary>
        bool CheckDeleteOccasion(int OFF_Id, int IRO_Id);

        /// <summary>
        /// Check before DeleteInvoiceReminder.
        /// </summary>
        bool CheckDeleteReminder(int OFF_Id, int IRE_Id);

        /// <summary>
        /// Closes the occasion. Only open occasions are reported by CheckExistsOpenOccasions.
        /// </summary>
        bool CloseOccasion(int OFF_Id, int IRO_Id);

        bool DeleteOccasion(int OFF_Id, int IRO_Id);

        /// <summary>
        /// Returns the new occasion id. CreateReminder takes it as IRO_Id.
        /// </summary>
        int CreateOccasion(int OFF_Id, int USR_Id, int REG_Id, DateTime IRO_CreateDate);

        /// <summary>
        /// Adds reminders to occasion IRO_Id. Days is passed along with the reminder type IRT_Id
        /// and the region.
        /// </summary>
        bool CreateReminder(int OFF_Id, int IRO_Id, int IRT_Id, int REG_Id, int Days);

        /// <summary>
        /// True when the office still has an open occasion. Check this before CreateOccasion.
        /// </summary>
        bool CheckExistsOpenOccasions(int OFF_Id);
    }
}
