using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Cache;
using static Cyritia.Main.Model.RefreshDataMessage;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

/// <summary>
/// Wraps one cached collection in a filtered, sorted view for one selector, keeping its own
/// selected ID so that views over the same data can hide or show inactive items independently.
/// </summary>
public class FilteredList<T, M> : ISelectedId where M : CacheItemModelBase
{
    public ObservableCollectionEx<T> Data { get; private set; }

    public Predicate<T> Filter { get; set; }

    public Predicate<T> CacheFilterFilter { get; set; }

    public ListCollectionViewEx<T> View { get; private set; }

    protected readonly IListCollectionViewExFactory _implementationV2ListCollectionViewExFactory;
    protected readonly ICache _cache;

    private SelectableItem.Types _types;
    private readonly List<int> _inactiveIdsToKeepTemporary = [];
    private DataTypes _cacheType;
    private int? _OFF_Id;
    private int _selectedId;

    public FilteredList(IListCollectionViewExFactory implementationV2ListCollectionViewExFactory, ICache cache)
    {
        _implementationV2ListCollectionViewExFactory = implementationV2ListCollectionViewExFactory;
        _cache = cache;
    }

    /// <summary>
    /// It seems that if only one person changes the item all the views will be updated but it 
    /// the view show be changed for one element it should not effect other views. So when we change
    /// the ID we check if the current one should not be shown any more, is active and not selected at another view
    /// and add it to a temporary list to filter it out
    /// </summary>
    public int SelectdId
    {
        get => _selectedId;
        set
        {
            // Setting the same ID again does nothing, so no reload or refresh happens.
            if (_selectedId != value)
            {
                InactiveItemLoaded = false;
                var oldSelectedId = _selectedId;
                _selectedId = value;
                if (View != null)
                {
                    bool refresh = false;
                    bool found = false;
                    // When there was no earlier selection, the scan stops at the new item because
                    // there is no old ID left to remember.
                    foreach (T item in View)
                    {
                        if (item is CacheItem<M> cache)
                        {
                            if (cache.Id == value)
                            {
                                found = true;
                                if (!cache.Active)
                                {
                                    refresh = true;
                                }
                                if (oldSelectedId == 0)
                                {
                                    break;
                                }
                            }
                            else if (cache.Id == oldSelectedId && !cache.Active && !_inactiveIdsToKeepTemporary.Contains(cache.Id))
                            {
                                _inactiveIdsToKeepTemporary.Add(cache.Id);
                            }
                        }
                    }
                    // Zero means nothing is selected, so no load is tried for it.
                    if (!found && value != 0)
                    {
                        // the selected element isn't active, was hidden and we have to add it to the view
                        // (e.g. assigning a dismissed driver to a route) but can't load it from the DB due to missing OFF_Id
                        // -> it has to be loaded from the cache even if it's currently not active
                        _cache.LoadItem(View.CacheType, View.OFF_Id.GetValueOrDefault(), value);
                        InactiveItemLoaded = true;
                        refresh = true;
                    }
                    if (refresh)
                    {
                        View.Refresh();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Drops all temporarily kept inactive IDs and refreshes once; it always returns true.
    /// </summary>
    public bool RemovePreviousIfInactive()
    {
        if (_inactiveIdsToKeepTemporary.Count > 0)
        {
            _inactiveIdsToKeepTemporary.Clear();
            View.Refresh();
        }
        return true;
    }

    /// <summary>
    /// Replacing the view detaches the old view's events first, so the old view no longer raises
    /// them.
    /// </summary>
    internal void UpdateFilteredList(int? OFF_Id, DataTypes cacheType, ObservableCollectionEx<T> list, SelectableItem.Types types)
    {
        _OFF_Id = OFF_Id;
        _cacheType = cacheType;
        Data = list;
        _types = types;
        if (View != null)
        {
            View.ClearEvents();
        }

        View = _implementationV2ListCollectionViewExFactory.Create<T>(list, _OFF_Id, _cacheType);
        View.FilteredList = this;
        View.Filter = FilterItems;
        View.CustomSort = Comparer<T>.Default;
    }

    /// <summary>
    /// Inactive items are dropped unless they are selected here or kept temporarily. Headers pass
    /// only when their type flag is set in the allowed types. Normal items must pass both the cache
    /// filter and the custom filter, and a null filter counts as a pass.
    /// </summary>
    public virtual bool FilterItems(object item)
    {
        if (item is not CacheItem<M> cacheItem)
        {
            return false;
        }

        // CacheIItems is an inactive element for example a deactivated vehicle which is not in the combobox anymore or cached for a different office
        if (!cacheItem.Active)
        {
            bool removeElement = true;
            // CacheIItems is an item that was active before and is not active anymore, but is currently selected at any of the views
            if (cacheItem.Id == SelectdId)
            {
                removeElement = false;
            }
            else
            {
                // CacheIItems is an item that was selected before and is not active anymore, but is currently selected at another view
                foreach (var inactiveId in _inactiveIdsToKeepTemporary)
                {
                    if (cacheItem.Id == inactiveId)
                    {
                        removeElement = false;
                        break;
                    }
                }
            }
            if (removeElement)
            {
                return false;
            }
        }

        // All Headers
        if (cacheItem.Type != SelectableItem.Types.Data && _types.HasFlag(cacheItem.Type))
        {
            return true;
        }

        // InstancyItems
        if (cacheItem.Type == SelectableItem.Types.Data)
        {
            if (CacheFilterFilter != null && !CacheFilterFilter((T)item))
            {
                return false;
            }
            if (Filter != null && !Filter((T)item))
            {
                return false;
            }
            return true;
        }

        // Non-normal item types that are not in the allowed flags are hidden.
        return false;
    }

    public void ClearEvents()
    {
        if (View != null)
        {
            View.ClearEvents();
        }
    }

    public bool InactiveItemLoaded { get; private set; }
}
