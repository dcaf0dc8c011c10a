/*
 * Creates SummaryViewModel instances, passing the caller's OFF_Id, model and invoice flag along
 * with the injected cache and three factories.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Order.AccountPreview
{
    public class SummaryViewModelFactory : ISummaryViewModelFactory
    {
        /// <summary>
        /// The null! defaults only satisfy nullable analysis; the constructor assigns every field.
        /// </summary>
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory = null!;
        private readonly Lazy<IRuleViewModelFactory> _ruleViewModelFactory = null!;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory = null!;

        private readonly ICache _cache = null!;
        public SummaryViewModelFactory(Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory, Lazy<IRuleViewModelFactory> ruleViewModelFactory, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, ICache cache) { _listCollectionViewSafeFactory = listCollectionViewSafeFactory; _ruleViewModelFactory = ruleViewModelFactory; _observableCollectionExFactory = observableCollectionExFactory; _cache = cache; }

        /// <summary>
        /// Reading each Lazy Value here means the wrapped factory is created on the first Create
        /// call, and the same instance is reused on every later call.
        /// </summary>
        public SummaryViewModel Create(int OFF_Id, TransactionItem model, bool invoice) => new(_listCollectionViewSafeFactory.Value, _ruleViewModelFactory.Value, _observableCollectionExFactory.Value, _cache, OFF_Id, model, invoice);
    }
}
