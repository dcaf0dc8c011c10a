/*
 * Builds a RuleViewModel under a SummaryViewModel parent for one rule, source and dimension.
 */
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Order.AccountPreview
{
    public interface IRuleViewModelFactory
    {
        RuleViewModel Create(SummaryViewModel parent, AccountingRule model, RuleSource ruleSource, RuleViewModel.Dimension dimension);
    }
}
