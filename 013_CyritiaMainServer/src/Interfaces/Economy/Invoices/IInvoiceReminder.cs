/*
 * Manages reminder occasions and the reminders in them. An occasion is created for a region and
 * date and returns an int id. Reminders are created within an IRO_Id, and occasions can be
 * searched, checked, closed or deleted. Searches come in typed and DataSet forms with the same
 * filters.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceReminder
    {
        List<InvoiceReminderOccasion> GetOccasions2(int OFF_Id, bool LatestOnly);
        /// <summary>
        /// Takes the same filters as SearchInvoicesReminders below; this form returns typed models,
        /// and REG_Id comes last here, unlike in IInvoice.
        /// </summary>
        List<Cyritia.Main.Model.InvoiceReminder> SearchInvoicesReminders2(int OFF_Id, Cyritia.Main.Model.Economy.Invoices.InvoiceReminder.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly, int REG_Id);
        DataSet SearchInvoicesReminders(int OFF_Id, Cyritia.Main.Model.Economy.Invoices.InvoiceReminder.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly, int REG_Id);
        bool DeleteInvoiceReminder(int OFF_Id, int IRE_Id);
        bool CheckDeleteOccasion(int OFF_Id, int IRO_Id);
        bool CheckDeleteReminder(int OFF_Id, int IRE_Id);
        bool CloseOccasion(int OFF_Id, int IRO_Id);
        bool DeleteOccasion(int OFF_Id, int IRO_Id);
        int CreateOccasion(int OFF_Id, int USR_Id, int REG_Id, DateTime IRO_CreateDate);
        /// <summary>
        /// Days and IRT_Id set what is created; with recreateExisting, reminders that already exist
        /// are built again rather than skipped.
        /// </summary>
        bool CreateReminder(int OFF_Id, int IRO_Id, int IRT_Id, int REG_Id, int Days, bool recreateExisting);
        /// <summary>
        /// Takes only OFF_Id, so it answers for all regions together.
        /// </summary>
        bool CheckExistsOpenOccasions(int OFF_Id);
    }
}
