/*
 * Creates RuleViewModel instances, passing the cache held since construction along with the
 * caller's summary parent, accounting rule, rule source and dimension, so every row built here
 * uses that one cache.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Model.Accounting;
using System.Diagnostics.CodeAnalysis;

namespace Cyritia.Main.Order.AccountPreview
{
    public class RuleViewModelFactory : IRuleViewModelFactory
    {
        readonly ICache _cache;
        public RuleViewModelFactory(ICache cache)
        {
            _cache = cache;
        }

        public RuleViewModel Create(SummaryViewModel parent, AccountingRule model, RuleSource ruleSource, RuleViewModel.Dimension dimension)
        {
            return new RuleViewModel(_cache, parent, model, ruleSource, dimension);
        }
    }
}
