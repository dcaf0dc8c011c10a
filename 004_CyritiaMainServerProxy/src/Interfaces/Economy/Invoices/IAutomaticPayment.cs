namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;
    using Cyritia.Main.Model.Economy.Invoices;

    /// <summary>
    /// Pays invoices automatically, either by adding a predefined bill addition or against the
    /// invoice being corrected. Both paths report back through AutomaticPayment.AutoPaymentResult
    /// rather than a bool.
    /// </summary>
    public interface IAutomaticPayment
    {
        /// <summary>
        /// Returns whether a transaction was started. Wrap the pay calls in it so that a failure
        /// can be rolled back.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// Get crediting invoices
        /// </summary>
        /// <param name="OFF_Id">Office id.</param>
        /// <param name="INP_Id">Invoice period id.</param>
        /// <returns></returns>
        List<AutoPaymentCandidate> GetAutoPaymentCandidates(int OFF_Id, int INP_Id);

        /// <summary>
        /// Get crediting invoices
        /// </summary>
        /// <param name="OFF_Id">Office id.</param>
        /// <param name="INH_Ids">Invoice ids.</param>
        /// <returns></returns>
        List<AutoPaymentCandidate> GetAutoPaymentCandidate(int OFF_Id, List<OfficeIdAndId> INH_Ids);

        /// <summary>
        /// Pays one invoice using a predefined bill addition. ASC_Id and the PBA_Descr text are
        /// handed in together with the user who performs the payment.
        /// </summary>
        AutomaticPayment.AutoPaymentResult PayWithPredefinedBillAddition(int OFF_Id, int INH_Id, int USR_Id, int ASC_Id, string PBA_Descr);

        /// <summary>
        /// Payld invoice that doesn't have BA. Originally this took into account the special logic on correcting invoice.
        /// USR_Id and INH_Id are mandatory fields.
        /// </summary>
        /// <param name="OFF_Id"></param>
        /// <param name="INH_Id"></param>
        /// <param name="USR_Id"></param>
        /// <returns></returns>
        AutomaticPayment.AutoPaymentResult PayWithOriginalInvoice(int OFF_Id, int INH_Id, int USR_Id);
    }
}
