/*
 * Builds a SummaryViewModel from an OFF_Id, a TransactionItem and an invoice flag.
 */
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Order.AccountPreview
{
    public interface ISummaryViewModelFactory
    {
        SummaryViewModel Create(int OFF_Id, TransactionItem model, bool invoice);
    }
}
