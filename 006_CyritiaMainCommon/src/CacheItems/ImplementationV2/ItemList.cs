/*
 * Keeps cache items of one type in two lists side by side. ItemsAndHeaders is an observable
 * collection that also carries synthetic header rows, and Items holds only data items. The
 * constructor creates both and adds the header rows at once, so ItemsAndHeaders starts with those
 * rows before any data. Add and Remove change both lists together to keep them in step. CacheState
 * starts at NoData, and nothing in this class changes it afterwards.
 */
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2;

public class ItemList<I, T, M> where T : CacheItem<M>, I where M : CacheItemModelBase
{
    public ObservableCollectionEx<I> ItemsAndHeaders { get; set; }

    public List<I> Items { get; set; }

    protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
    protected readonly ICacheItemsFactory _cacheItemsFactory;

    public enum CacheStates
    {
        NoData,
        SingleEntities,
        AllDataLoaded
    }

    public CacheStates CacheState { get; set; }

    public ItemList(IObservableCollectionExFactory observableCollectionExFactory, ICacheItemsFactory cacheItemsFactory)
    {
        _observableCollectionExFactory = observableCollectionExFactory;
        _cacheItemsFactory = cacheItemsFactory;
        ItemsAndHeaders = _observableCollectionExFactory.Create<I>();
        Items = [];
        CacheState = CacheStates.NoData;
        AddHeaders();
    }

    public void Add(T itm)
    {
        ItemsAndHeaders.Add(itm, false);
        Items.Add(itm);
    }

    public void Remove(I itm)
    {
        ItemsAndHeaders.Remove(itm);
        Items.Remove(itm);
    }

    public void AddHeaders()
    {
        // Each header has its own type so that a FilteredList shows only the headers whose flags
        // it was given. The first six use ID 0 and the last four use ID -1, and the blank line has
        // an empty name.
        AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_None"), SelectableItem.Types.HeaderNone);
        AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Default"), SelectableItem.Types.HeaderDefault);
        AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Select"), SelectableItem.Types.HeaderSelect);
        AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_All"), SelectableItem.Types.HeaderAll);
        AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Any"), SelectableItem.Types.HeaderAny);
        AddHeader("", SelectableItem.Types.BlankLine);
        AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_None"), SelectableItem.Types.HeaderNoneNegativeId, -1);
        AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Default"), SelectableItem.Types.HeaderDefaultNegativeId, -1);
        AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Select"), SelectableItem.Types.HeaderSelectNegativeId, -1);
        AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Any"), SelectableItem.Types.HeaderAnyNegativeId, -1);
    }

    private void AddHeader(string name, SelectableItem.Types type, int id = 0)
    {
        // Each header gets a fresh model built through M's public parameterless constructor; a
        // model type without one makes Activator.CreateInstance throw MissingMethodException.
        var model = Activator.CreateInstance<M>();
        var newitm = _cacheItemsFactory.Get<T>();
        newitm.Model = model;
        CacheItem<M> cacheItem = newitm as CacheItem<M>;
        if (cacheItem != null)
        {
            cacheItem.Id = id;
            cacheItem.Name = name;
            cacheItem.Type = type;
            // Headers are marked active so that FilteredList.FilterItems does not drop them as
            // inactive. They go only into ItemsAndHeaders and never into Items.
            cacheItem.Active = true;
            ItemsAndHeaders.Add(newitm, false);
        }
    }
}
