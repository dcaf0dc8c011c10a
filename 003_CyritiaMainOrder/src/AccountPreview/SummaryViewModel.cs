/*
 * Presents one TransactionItem for display. Amounts and ids are read straight from the model, and
 * names are looked up in the cache for OFF_Id on every read. The constructor turns each non-null
 * RuleUsedFor_ rule on the model into a RuleViewModel in Rules. FilteredRules is a lazily built
 * view over Rules that uses FilterItems as its filter, and it is refreshed whenever
 * ShowOnlyAppliedRules changes.
 */
using System.ComponentModel;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Model.Accounting;

namespace Cyritia.Main.Order.AccountPreview
{
    public class SummaryViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// These are protected so derived classes can reach the same factories and cache; all four
        /// are set once in the constructor.
        /// </summary>
        protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
        protected readonly IRuleViewModelFactory _ruleViewModelFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        protected readonly ICache _cache;

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged for the given name through the shared ClientUtil helper, with
        /// this view model as the sender.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
        }

        /// <summary>
        /// Source of every amount, id and rule shown here; it is readonly, so it is never
        /// reassigned after construction.
        /// </summary>
        private readonly TransactionItem _model;
        /// <summary>
        /// All state is stored before any rule is built, because each rule factory call receives
        /// this object as its parent; by then OFF_Id, Invoice, Rules and _model are already set.
        /// </summary>
        public SummaryViewModel(IListCollectionViewSafeFactory listCollectionViewSafeFactory, IRuleViewModelFactory ruleViewModelFactory, IObservableCollectionExFactory observableCollectionExFactory, ICache cache, int OFF_Id, TransactionItem model, bool invoice)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _ruleViewModelFactory = ruleViewModelFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _cache = cache;

            this.OFF_Id = OFF_Id;
            this.Invoice = invoice;

            // Rules must exist before the adds below; a model with no rules leaves it empty.
            Rules = _observableCollectionExFactory.Create<RuleViewModel>();

            _model = model;

            // Rules are appended in a fixed order, Account then EconomicUnit1 to 5, and null ones
            // are skipped; for example, a model with only ACC and EU3 rules yields two items, with
            // Account first.
            if (_model.RuleUsedFor_ACC_Id != null)
                Rules.Add(_ruleViewModelFactory.Create(this, _model.RuleUsedFor_ACC_Id, _model.RuleSourceFor_ACC_Id, RuleViewModel.Dimension.Account), false);

            if (_model.RuleUsedFor_EU1_Id != null)
                Rules.Add(_ruleViewModelFactory.Create(this, _model.RuleUsedFor_EU1_Id, _model.RuleSourceFor_EU1_Id, RuleViewModel.Dimension.EconomicUnit1), false);

            if (_model.RuleUsedFor_EU2_Id != null)
                Rules.Add(_ruleViewModelFactory.Create(this, _model.RuleUsedFor_EU2_Id, _model.RuleSourceFor_EU2_Id, RuleViewModel.Dimension.EconomicUnit2), false);

            if (_model.RuleUsedFor_EU3_Id != null)
                Rules.Add(_ruleViewModelFactory.Create(this, _model.RuleUsedFor_EU3_Id, _model.RuleSourceFor_EU3_Id, RuleViewModel.Dimension.EconomicUnit3), false);

            if (_model.RuleUsedFor_EU4_Id != null)
                Rules.Add(_ruleViewModelFactory.Create(this, _model.RuleUsedFor_EU4_Id, _model.RuleSourceFor_EU4_Id, RuleViewModel.Dimension.EconomicUnit4), false);

            if (_model.RuleUsedFor_EU5_Id != null)
                Rules.Add(_ruleViewModelFactory.Create(this, _model.RuleUsedFor_EU5_Id, _model.RuleSourceFor_EU5_Id, RuleViewModel.Dimension.EconomicUnit5), false);
        }

        /// <summary>
        /// Every *_Name getter below depends on this value, yet setting it raises no
        /// PropertyChanged.
        /// </summary>
        public int OFF_Id { get; set; }
        public bool Invoice { get; set; }

        public int ACC_Id { get { return _model.ACC_Id; } }
        public int TAX_Id { get { return _model.TAX_Id; } }

        public decimal SLI_Debet { get { return _model.Debet; } }
        public decimal SLI_Credit { get { return _model.Credit; } }

        /// <summary>
        /// Each name is a cache lookup keyed by OFF_Id and the model's id, and it is repeated on
        /// every read rather than stored.
        /// </summary>
        public string ACC_Name { get { return _cache.Accounts.GetName(OFF_Id, _model.ACC_Id); } }
        public string TAX_Name { get { return _cache.TaxRates.GetName(OFF_Id, _model.TAX_Id); } }
        public string EU1_Name { get { return _cache.EconomicUnit1s.GetName(OFF_Id, _model.EU1_Id); } }
        public string EU2_Name { get { return _cache.EconomicUnit2s.GetName(OFF_Id, _model.EU2_Id); } }
        public string EU3_Name { get { return _cache.EconomicUnit3s.GetName(OFF_Id, _model.EU3_Id); } }
        public string EU4_Name { get { return _cache.EconomicUnit4s.GetName(OFF_Id, _model.EU4_Id); } }
        public string EU5_Name { get { return _cache.EconomicUnit5s.GetName(OFF_Id, _model.EU5_Id); } }

        private bool _showOnlyAppliedRules = true;
        public bool ShowOnlyAppliedRules
        {
            get => _showOnlyAppliedRules;
            set
            {
                // Only an actual change notifies and refreshes; assigning the same value does
                // nothing.
                if (_showOnlyAppliedRules != value)
                {
                    _showOnlyAppliedRules = value;
                    OnPropertyChanged("ShowOnlyAppliedRules");

                    // The view exists only after FilteredRules has been read once; before that
                    // there is nothing to refresh, and the view reads the flag when it is first
                    // built.
                    if (_filteredRules != null)
                        _filteredRules.Refresh();
                }
            }
        }

        /// <summary>
        /// FilteredRules is built over whatever Rules holds at its first read, and it is not
        /// rebuilt if this property is reassigned later.
        /// </summary>
        public ObservableCollectionEx<RuleViewModel> Rules { get; set; }

        private ListCollectionViewSafe<RuleViewModel>? _filteredRules;
        public ListCollectionViewSafe<RuleViewModel> FilteredRules
        {
            get
            {
                // Created on the first read over the current Rules, with FilterItems attached;
                // later reads return the same view instance.
                if (_filteredRules == null)
                {
                    _filteredRules = _listCollectionViewSafeFactory.Create<RuleViewModel>(Rules);
                    _filteredRules.Filter = FilterItems;
                }

                return _filteredRules;
            }
        }

        /// <summary>
        /// The view calls this for each item; it is virtual, so a derived class can replace the
        /// test.
        /// </summary>
        virtual public bool FilterItems(object item)
        {
            if (!ShowOnlyAppliedRules)
                return true;

            return true;
        }
    }
}
