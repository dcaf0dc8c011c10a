namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Data;
    using NodaTime;

    /// <summary>
    /// Handles interest rows (IIN) and reminder fee rows (IRF) per office. Pending rows can be
    /// listed, created, inactivated, restored, deleted or removed in bulk.
    /// </summary>
    public interface IInterestInvoice
    {
        /// <summary>
        /// Returns whether a transaction was started. Wrap creation and bulk removal in it so
        /// partial results can be rolled back.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();
        
        /// <summary>
        /// ShowInactive also lists rows set aside by InactivateInterest. RestoreInterest brings
        /// those rows back.
        /// </summary>
        DataSet GetPendingInterest(int OFF_Id, bool ShowInactive);

        /// <summary>
        /// ShowInactive also lists fees set aside by InactivateReminderFee. RestoreReminderFee
        /// brings them back.
        /// </summary>
        DataSet GetPendingReminderFees(int OFF_Id, bool ShowInactive);

        /// <summary>
        /// Creates Reminder fees.
        /// </summary>
        /// <param name="OFF_Id">Session Office</param>
        /// <param name="onlyPaidInvoices">True if only paid invoices should be reminded.</param>
        /// <returns></returns>
        bool CreateReminderFees(int OFF_Id, bool onlyPaidInvoices);

        /// <summary>
        /// Bulk removal of the office's open interest rows. Use DeleteInterest for a single row.
        /// </summary>
        bool RemoveOpenInterest(int OFF_Id);

        /// <summary>
        /// Bulk removal of the office's open reminder fees. Use DeleteReminderFee for a single fee.
        /// </summary>
        bool RemoveOpenReminderFees(int OFF_Id);

        /// <summary>
        /// Checks calculated interest invoice data. Three use cases.
        /// 1. Interest invoicing
        /// 2. Detailing.
        /// 3. And aggregation.
        /// </summary>
        /// <param name="OFF_Id">Session Office Id</param>
        /// <param name="OnlyPaidInvoices">True if only payed invoices should be taken into account.</param>
        /// <returns>Invoice data...</returns>
        DataSet GetInterestCandidates(int OFF_Id, bool OnlyPaidInvoices);

        /// <summary>
        /// Gets interest invoice candidates by customer
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="UntilDate">Include interest until to this date.</param>
        /// <param name="MinimumTotalInterestValue">Minimum amount that has to be charged for one customer to generate interest.</param>
        /// <param name="REG_Id">Selected Region Id.</param>
        /// <returns>list of immarized data for interest generation.</returns>
        DataSet GetCustomersForInterestInvoicing(int OFF_Id, LocalDate UntilDate, decimal MinimumTotalInterestValue, int REG_Id);

        /// <summary>
        /// Gets for the interest invoice generation the open or new invoice
        /// period. For interest invoice generation it would be handy to have
        /// separate invoice period but it is not necessary.
        /// For environment/integration purposes could be handy.
        /// </summary>
        /// <param name="OFF_Id">Office Id.</param>
        /// <param name="USR_Id">User Id</param>
        /// <param name="REG_Id">Region Id</param>
        /// <param name="INP_InvoiceFromDate">Date where invoicing period starts</param>
        /// <param name="INP_InvoiceUntilDate">Date where invoicing period ends</param>
        /// <returns>New or existing invoicing period id.</returns>
        int GetOpenOrCreateInvoicePeriod(
            int OFF_Id,
            int USR_Id,
            int REG_Id,
            LocalDate INP_InvoiceFromDate,
            LocalDate INP_InvoiceUntilDate);

        /// <summary>
        /// Removes one interest row. InactivateInterest hides the row without removing it.
        /// </summary>
        bool DeleteInterest(int OFF_Id, int IIN_Id);

        /// <summary>
        /// Flags the invoice behind this interest row as not to be charged interest. Compare
        /// IInvoice.SetNoInterest, which works from the invoice id.
        /// </summary>
        bool MarkInvoiceAsNoInterest(int OFF_Id, int IIN_Id);

        bool DeleteReminderFee(int OFF_Id, int IRF_Id);

        /// <summary>
        /// The row stays reversible through RestoreInterest and is still listed when ShowInactive
        /// is true.
        /// </summary>
        bool InactivateInterest(int OFF_Id, int IIN_Id);

        /// <summary>
        /// The fee stays reversible through RestoreReminderFee.
        /// </summary>
        bool InactivateReminderFee(int OFF_Id, int IRF_Id);

        /// <summary>
        /// Undoes InactivateInterest for one row.
        /// </summary>
        bool RestoreInterest(int OFF_Id, int IIN_Id);

        /// <summary>
        /// Undoes InactivateReminderFee for one fee.
        /// </summary>
        bool RestoreReminderFee(int OFF_Id, int IRF_Id);

        /// <summary>
        /// Saves new invoice interest.
        /// </summary>
        /// <param name="OFF_Id">Office id</param>
        /// <param name="IIN_INH_Id_Referer"> Invoice Id of the source of the interest/fee </param>
        /// <param name="IIN_FromDate">Starting date of calculate interest</param>
        /// <param name="IIN_UntilDate">Last date of calculated interest</param>
        /// <param name="IIN_Days">Number of the days such that interest is charged</param>
        /// <param name="IIN_RemainingAmount">Remaining amount of the invoice</param>
        /// <param name="IIN_InterestRate">InterestRate</param>
        /// <param name="IIN_Amount_Standard">amount standard currency</param>
        /// <param name="IIN_Amount_Customer">amount customer currency</param>
        /// <returns></returns>
        bool SaveNewInvoiceInterest(
            int OFF_Id,
            int IIN_INH_Id_Referer,
            LocalDate IIN_FromDate,
            LocalDate IIN_UntilDate,
            int IIN_Days,
            decimal IIN_RemainingAmount,
            decimal IIN_InterestRate,
            decimal IIN_Amount_Standard,
            decimal IIN_Amount_Customer);
 
        // Generic methods that are needed due to generic UI EF Office Allocations.
        bool CheckDelete(int OFF_Id, int SES_Id);

        /// <summary>
        /// Part of the generic member set. The id here is named SES_Id, not IIN_Id or IRF_Id.
        /// </summary>
        bool Delete(int OFF_Id, int SES_Id);

        /// <summary>
        /// Generic member, keyed by SES_Id like CheckDelete and Delete.
        /// </summary>
        bool SetActive(int OFF_Id, int SES_Id, bool SES_Active);

        /// <summary>
        /// Generic member. Up chooses the direction of the move.
        /// </summary>
        bool ChangeOrder(int OFF_Id, int SES_Id, bool Up);

        /// <summary>
        /// Generic member. The falling flag selects descending order.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
