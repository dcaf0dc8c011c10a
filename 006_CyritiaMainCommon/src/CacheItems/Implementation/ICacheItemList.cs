/*
 * Defines a cache list that most calls key by office id. Items can be read all at once, by one or
 * two parent ids, by id, by default or from what is already loaded. Other members fill filtered
 * selectable lists and coordinate refreshes and update progress. Item type T must also implement
 * the interface type I.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.Implementation;

public interface ICacheItemList<I, T> where I : ICacheItemInterface where T : DataItem, I
{
    CacheLoadTypes CacheLoadTypes { get; }

    bool CacheUpdateInProgress { get; }

    void ForgetCache(int OFF_Id);

    /// <summary>
    /// Returns the interface type I, unlike the parent-id overloads below, which return the
    /// concrete type T.
    /// </summary>
    List<I> GetAll(int OFF_Id, bool dontInvoke = false);

    List<T> GetAll(int OFF_Id, int parentId);

    List<T> GetAll(int OFF_Id, int parentId1, int parentId2);

    string? GetCode(int OFF_Id, int id);

    T? GetDefault(int OFF_Id);

    int GetDefaultId(int OFF_Id);

    T? GetDefaultOrFirst(int OFF_Id);

    int GetDefaultOrFirstId(int OFF_Id);

    int GetExistingItems(int OFF_Id);

    string? GetName(int OFF_Id, int id);

    CacheItemListOffice<T> GetOffice(int OFF_Id, bool createNew);

    ObservableCollectionEx<T> GetSelectableItems(int OFF_Id);

    ObservableCollectionEx<T> GetSelectableItems(int OFF_Id, int parentId);

    T? GetSingle(int OFF_Id, int id, bool loadIfNotExists = true);

    T? GetSingleFromLoaded(int OFF_Id, Predicate<T> comparer);

    void LoadSelectableItems(int OFF_Id, int parentId, SelectableItem.Types type, FilteredList<T> filter);

    void LoadSelectableItems(int OFF_Id, SelectableItem.Types types, FilteredList<T> filter);

    void SetCacheUpdateInProgress(int OFF_Id, bool value);

    /// <summary>
    /// The sendMessage default of true applies only to this signature, since the ImplementationV2
    /// list declares no such parameter.
    /// </summary>
    void SetDataDirtyInternallyInCache(int OFF_Id, int id, int parentId, bool delete, bool sendMessage = true);

    void TriggerGlobalCacheRefresh(int OFF_Id, int id = 0, int parentId = 0, bool delete = false);

    /// <summary>
    /// Unlike most members this takes no office id; a cancellation token is required and the
    /// timeout defaults to 1000.
    /// </summary>
    bool WaitForCacheUpdateToComplete(CancellationToken cancellationToken, int timeout = 1000);
}
