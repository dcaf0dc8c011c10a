/*
 * Handles interest and reminder fee charges on invoices. It lists pending items and candidates,
 * creates fees, and stores computed interest rows. Single rows can be deleted, inactivated,
 * restored or marked as exempt by IIN_Id or IRF_Id. It also picks customers to invoice and finds
 * or opens the matching invoice period. A closing group of generic members is keyed by SES_Id.
 */
using NodaTime;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInterestInvoice
    {
        DataSet GetPendingInterest(int OFF_Id, bool ShowInactive);
        DataSet GetPendingReminderFees(int OFF_Id, bool ShowInactive);
        /// <summary>
        /// With onlyPaidInvoices, fees are created only for invoices that are already paid;
        /// GetInterestCandidates below has the same filter.
        /// </summary>
        bool CreateReminderFees(int OFF_Id, bool onlyPaidInvoices);
        bool RemoveOpenInterest(int OFF_Id);
        bool RemoveOpenReminderFees(int OFF_Id);
        DataSet GetInterestCandidates(int OFF_Id, bool OnlyPaidInvoices);
        /// <summary>
        /// Customers are chosen up to UntilDate, with MinimumTotalInterestValue as the lower bound
        /// and REG_Id limiting the region.
        /// </summary>
        DataSet GetCustomersForInterestInvoicing(int OFF_Id, LocalDate UntilDate, decimal MinimumTotalInterestValue, int REG_Id);
        int GetOpenOrCreateInvoicePeriod(int OFF_Id, int USR_Id, int REG_Id, LocalDate INP_InvoiceFromDate, LocalDate INP_InvoiceUntilDate);
        bool DeleteInterest(int OFF_Id, int IIN_Id);
        bool MarkInvoiceAsNoInterest(int OFF_Id, int IIN_Id);
        bool MarkInvoiceAsNoReminderFee(int OFF_Id, int IRF_Id);
        bool DeleteReminderFee(int OFF_Id, int IRF_Id);
        bool InactivateInterest(int OFF_Id, int IIN_Id);
        bool InactivateReminderFee(int OFF_Id, int IRF_Id);
        bool RestoreInterest(int OFF_Id, int IIN_Id);
        bool RestoreReminderFee(int OFF_Id, int IRF_Id);
        /// <summary>
        /// The caller passes every computed figure: the span, the days, the remaining amount, the
        /// rate and both a standard and a customer amount. The interface takes these values as
        /// given and does not compute them.
        /// </summary>
        bool SaveNewInvoiceInterest(int OFF_Id, int IIN_INH_Id_Referer, LocalDate IIN_FromDate, LocalDate IIN_UntilDate, int IIN_Days, decimal IIN_RemainingAmount, decimal IIN_InterestRate, decimal IIN_Amount_Standard, decimal IIN_Amount_Customer);
        /// <summary>
        /// These last five members are keyed by SES_Id, not by IIN_Id or IRF_Id.
        /// </summary>
        bool CheckDelete(int OFF_Id, int SES_Id);
        bool Delete(int OFF_Id, int SES_Id);
        bool SetActive(int OFF_Id, int SES_Id, bool SES_Active);
        bool ChangeOrder(int OFF_Id, int SES_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
