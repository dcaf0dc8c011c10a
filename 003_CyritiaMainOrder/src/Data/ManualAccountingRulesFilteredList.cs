/*
 * Provides a filtered list of accounting rules for one office, plus a factory that builds one such
 * list per office id. The list rejects positive-id rules outside a single ACR_PAE_Id value before
 * deferring to the base filter. The factory resolves its lazy view factory only when Create is
 * first called.
 */
using System;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data
{
    public class ManualAccountingRulesFilteredList : FilteredList<Common.CacheItems.SelectableItems.AccountingRule>
    {
        /// <summary>
        /// Constructor for the ACR management filtered list
        /// </summary>
        /// <param name="implementationListCollectionViewExFactory"></param>
        /// <param name="cache"></param>
        /// <param name="OFF_Id"></param>
        public ManualAccountingRulesFilteredList(IListCollectionViewExFactory implementationListCollectionViewExFactory, Common.ICache cache, int OFF_Id) : base(implementationListCollectionViewExFactory, cache, OFF_Id, (Model.RefreshDataMessage.DataTypes)218)
        {
        }

        public override bool FilterItems(object item)
        {
            AccountingRule selectableAcr = item as AccountingRule;

            // An item is dropped only when both conditions hold: ACR_PAE_Id, with null read as 0,
            // is not 19, and ACR_Id is positive. For example, Id 5 with a null ACR_PAE_Id is
            // rejected, while Id 0 with any ACR_PAE_Id falls through to the base filter.
            if ((selectableAcr.ACR_PAE_Id.GetValueOrDefault() != 19) && (selectableAcr.ACR_Id > 0))
            {
                return false;
            }

            return base.FilterItems(item);
        }
    }

    public class ManualAccountingRulesFilteredListFactory : IManualAccountingRulesFilteredListFactory
    {
        private readonly Lazy<IListCollectionViewExFactory> _implementationListCollectionViewExFactory;
        private readonly Common.ICache _cache;

        public ManualAccountingRulesFilteredListFactory(Lazy<IListCollectionViewExFactory> implementationListCollectionViewExFactory, Common.ICache cache)
        {
            _implementationListCollectionViewExFactory = implementationListCollectionViewExFactory;
            _cache = cache;
        }

        public ManualAccountingRulesFilteredList Create(int OFF_Id)
        {
            return new ManualAccountingRulesFilteredList(_implementationListCollectionViewExFactory.Value, _cache, OFF_Id);
        }
    }
}
