/*
 * Supports search-as-you-type lists. A provider loads matches into Data through its own
 * DatabaseSearch, and a lazily created filtered view then narrows them with FilterDataItem. Search
 * goes back to the database only when the new keyword does not extend the last database keyword.
 * Otherwise it just refreshes the view with the new filter text.
 */
namespace Cyritia.Main.Common.AutoComplete
{
    public class AutoCompleteItemBase
    {
    }

    public abstract class AutoCompleteProviderBase
    {
        protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;

        public ObservableCollectionEx<AutoCompleteItemBase> Data { get; set; }
        public int MinSearchLength { get; set; }
        public bool PreventHideOnLostFocus { get; set; }
        /// <summary>
        /// Null until the first Search, which forces that first call to query the database.
        /// </summary>
        private string _databaseKeyword;
        private string _filterKeyword = "";
        protected ListCollectionViewSafe<AutoCompleteItemBase>? _collectionView;
        public abstract bool DontCacheKeywordSearches { get; }
        /// <summary>
        /// The view is created on first access over the Data instance present at that moment, and
        /// its filter reads _filterKeyword each time it is refreshed.
        /// </summary>
        public ListCollectionViewSafe<AutoCompleteItemBase> SearchResultCollectionView
        {
            get
            {
                if (_collectionView == null)
                {
                    _collectionView = _listCollectionViewSafeFactory.Create(Data);
                    _collectionView.Filter = FilterSearchResult;
                }
                return _collectionView;
            }
        }

        public AutoCompleteProviderBase(IListCollectionViewSafeFactory listCollectionViewSafeFactory, IObservableCollectionExFactory observableCollectionExFactory)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            Data = _observableCollectionExFactory.Create<AutoCompleteItemBase>();
        }

        private bool FilterSearchResult(object item)
        {
            AutoCompleteItemBase? itm = item as AutoCompleteItemBase;
            return FilterDataItem(itm, _filterKeyword);
        }

        public abstract List<ColumnInformation> GetColumns();
        public abstract bool SelectResultItem(AutoCompleteItemBase itm);
        public abstract bool DeleteResultItem(AutoCompleteItemBase itm);

        protected abstract bool DatabaseSearch(string keyword);
        protected abstract bool FilterDataItem(AutoCompleteItemBase data, string keyword);

        /// <summary>
        /// Example: "ab" queries the database. "abc" then only refilters the loaded data, while
        /// "ax" queries again. DontCacheKeywordSearches forces a query on every call.
        /// </summary>
        public void Search(string keyword)
        {
            if (DontCacheKeywordSearches || _databaseKeyword == null || !keyword.StartsWith(_databaseKeyword))
            {
                _databaseKeyword = keyword;
                _filterKeyword = keyword;
                DatabaseSearch(keyword);
                // Refresh is skipped when no view has been requested yet; the first access then
                // builds it with the current filter.
                _collectionView?.Refresh();
            }
            else
            {
                _filterKeyword = keyword;
                _collectionView?.Refresh();
            }
        }

        /// <summary>
        /// Changes only the filter text, leaving the database keyword alone, so later Search calls
        /// still compare against the last real query.
        /// </summary>
        public void FilterSearch(string keyword)
        {
            _filterKeyword = keyword;
            _collectionView?.Refresh();
        }
    }

    /// <summary>
    /// Describes one result column: its header, the bound property, an optional tooltip binding,
    /// and whether it shows text or an image.
    /// </summary>
    public class ColumnInformation
    {
        public Types Type { get; set; }
        public string? Header { get; set; }
        public string? Binding { get; set; }
        public string? TooltipBinding { get; set; }

        public enum Types
        {
            TextColumn,
            ImageColumn
        }
    }
}
