/*
 * Adds typed access over the non-generic cache item list, where T is the item type and M is its
 * model, constrained to CacheItemModelBase. Lookups take an office id, and several overloads
 * accept lists of parent ids or ids for batch reads.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    using Cyritia.Main.Server.Interfaces;

    public interface ICacheItemList<T, M> : ICacheItemList
        where M : Cyritia.Main.Model.Cache.CacheItemModelBase
    {
        T? GetSingle(int OFF_Id, int id, bool loadIfNotExists = true);
        List<T> GetAll(int OFF_Id, bool dontInvoke = false);
        List<T> GetAll(int OFF_Id, int parentId);
        List<T> GetAll(int OFF_Id, List<int> parentIds);
        /// <summary>
        /// Batch counterpart to GetSingle; loadIfNotExists defaults to true here as well.
        /// </summary>
        List<T> GetMultiple(int OFF_Id, List<int> ids, bool loadIfNotExists = true);

        T? GetSingleFromLoaded(int OFF_Id, Predicate<T> comparer);
        T? GetDefault(int OFF_Id);
        T? GetDefaultOrFirst(int OFF_Id);
        void LoadSelectableItems(int OFF_Id, SelectableItem.Types types, FilteredList<T, M> filter);
        void LoadSelectableItems(int OFF_Id, int parentId, SelectableItem.Types type, FilteredList<T, M> filter);
        ObservableCollectionEx<T> GetSelectableItems(int OFF_Id, int parentId);
    }
}
