/*
 * Contract for automatic invoice payment: candidates come from an INP_Id or from a list of
 * OfficeIdAndId values, and each pay call works on one INH_Id for a USR_Id and returns an
 * AutoPaymentResult.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;
using static Cyritia.Main.Model.Economy.Invoices.AutomaticPayment;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IAutomaticPayment
    {
        List<AutoPaymentCandidate> GetAutoPaymentCandidates(int OFF_Id, int INP_Id);
        List<AutoPaymentCandidate> GetAutoPaymentCandidate(int OFF_Id, List<OfficeIdAndId> INH_Ids);
        /// <summary>
        /// Adds an ASC_Id and a PBA_Descr text to the arguments PayWithOriginalInvoice takes.
        /// </summary>
        AutoPaymentResult PayWithPredefinedBillAddition(int OFF_Id, int INH_Id, int USR_Id, int ASC_Id, string PBA_Descr);
        AutoPaymentResult PayWithOriginalInvoice(int OFF_Id, int INH_Id, int USR_Id);
    }
}
