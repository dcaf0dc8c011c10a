/*
 * Wraps an observable collection in a filtered, sorted view for selection lists. FilterItems hides
 * inactive items except the selected one and any kept from the previous selection, then applies
 * the item-type flags and an optional caller predicate. Setting SelectdId remembers an inactive
 * previous selection and loads the new id into the cache when the view lacks it. It refreshes the
 * view when an inactive item is involved. Until UpdateFilteredList has created the view, setting
 * SelectdId only stores the id.
 */
using static Cyritia.Main.Model.RefreshDataMessage;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.Implementation
{
    public class FilteredList<T> : ImplementationV2.ISelectedId
    {
        protected readonly IListCollectionViewExFactory _implementationListCollectionViewExFactory;
        protected readonly ICache _cache;
        private SelectableItem.Types _types;
        private readonly DataTypes _cacheType;
        private readonly int? _OFF_Id;
        /// <summary>
        /// Ids of inactive items that were selected before, kept visible until
        /// RemovePreviousIfInactive clears them.
        /// </summary>
        private readonly List<int> _inactiveIdsToKeepTemporary = new();
        private int _selectedId;

        public int SelectdId
        {
            get => _selectedId;
            set
            {
                if (_selectedId == value) return;

                // Reset on every change, and set again below only when the new id had to be
                // loaded.
                InactiveItemLoaded = false;
                var oldselectedId = _selectedId;
                _selectedId = value;

                if (View == null) return;

                var isInactive = false;
                var foundDataItem = false;

                foreach (T item in View)
                {
                    if (item is SelectableItem si)
                    {
                        if (si.Id == value)
                        {
                            foundDataItem = true;
                            if (!si.Active)
                            {
                                isInactive = true;
                            }
                        }
                        else if (si.Id == oldselectedId && !si.Active)
                        {
                            // The previous selection is inactive, so it stays listed until
                            // RemovePreviousIfInactive runs.
                            if (!_inactiveIdsToKeepTemporary.Contains(si.Id))
                                _inactiveIdsToKeepTemporary.Add(si.Id);
                        }
                    }
                }

                //ID neot found in list
                if (!foundDataItem)
                {
                    // The id is not in the view, so the cache loads that single item, with office
                    // id 0 when the view has none. The item is treated as inactive, so the view is
                    // refreshed.
                    _cache.LoadItem(View.CacheType, View.OFF_Id ?? 0, value);
                    InactiveItemLoaded = true;
                    isInactive = true;
                }

                //refresh if necessary
                if (isInactive)
                {
                    View.Refresh();
                }
            }
        }

        /// <summary>
        /// Removes previous item if it is inactive, should be called after an item has been confirmed in that list
        /// </summary>
        public bool RemovePreviousIfInactive()
        {
            // Always returns true; it refreshes the view only when there were kept ids to drop.
            if (_inactiveIdsToKeepTemporary.Count > 0)
            {
                _inactiveIdsToKeepTemporary.Clear();
                View.Refresh();
            }
            return true;
        }

        public ObservableCollectionEx<T> Data { get; private set; }

        public Predicate<T> Filter { get; set; }

        /// <summary>
        /// Replaces the data source. The old view's events are cleared, then a new view is created
        /// over list, linked back to this object, filtered by FilterItems and sorted with
        /// Comparer&lt;T&gt;.Default.
        /// </summary>
        internal void UpdateFilteredList(ObservableCollectionEx<T> list, SelectableItem.Types types)
        {
            this.Data = list;
            _types = types;
            if (View != null)
            {
                View.ClearEvents();
            }
            View = _implementationListCollectionViewExFactory.Create(list, _OFF_Id, _cacheType);
            View.FilteredList = this;
            View.Filter = FilterItems;

            View.CustomSort = Comparer<T>.Default;
        }

        public FilteredList(IListCollectionViewExFactory implementationListCollectionViewExFactory, ICache cache, int? OFF_Id, DataTypes cacheType)
        {
            _implementationListCollectionViewExFactory = implementationListCollectionViewExFactory;
            _cache = cache;
            _OFF_Id = OFF_Id;
            _cacheType = cacheType;
        }

        public ListCollectionViewEx<T> View { get; private set; }

        /// <summary>
        /// For an inactive item, showItem stays true, and the item is rejected, unless it is the
        /// selected id or in the keep list. Items still in play pass when they are of type Data or
        /// their type is among the allowed flags, and the Filter predicate, if set, accepts them.
        /// Example: an inactive item with Id 4 while SelectdId is 4 gets past the first check.
        /// </summary>
        public virtual bool FilterItems(object? item)
        {
            if (item is not SelectableItem si) return false;

            //Inactive item
            if (!si.Active)
            {
                // Selected item is inactive
                var showItem = true;

                if (si.Id == SelectdId) showItem = false;
                foreach (var id in _inactiveIdsToKeepTemporary)
                {
                    if (si.Id == id)
                    {
                        showItem = false;
                        break;
                    }
                }

                if (showItem) return false;
            }

            return (si.Type == SelectableItem.Types.Data || _types.HasFlag(si.Type)) &&
                (Filter == null || Filter((T)item));
        }

        public void ClearEvents()
        {
            if (View != null)
            {
                View.ClearEvents();
            }

        }

        /// <summary>
        /// True only when the latest selection change had to load its item into the cache.
        /// </summary>
        public bool InactiveItemLoaded { get; private set; }
    }
}
