/*
 * Pairs a plain list of data items with an observable collection that also holds header rows, plus
 * a CacheState saying how completely the list is loaded. The constructor seeds the observable
 * collection with ten header items, and Add and Remove keep both collections in step.
 */
using Cyritia.Main.Model.Cache;
using static Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types;

namespace Cyritia.Main.Common.CacheItems.ImplementationV2
{
    public class ItemList<T, M> where T : CacheItem<M>, new() where M : CacheItemModelBase, new()
    {
        public enum CacheStates
        {
            NoData,
            SingleEntities,
            AllDataLoaded
        }

        public ObservableCollectionEx<T> ItemsAndHeaders { get; set; }
        public System.Collections.Generic.List<T> Items { get; set; }
        public CacheStates CacheState { get; set; }

        public ItemList()
        {
            ItemsAndHeaders = new ObservableCollectionEx<T>();
            Items = new System.Collections.Generic.List<T>();
            CacheState = CacheStates.NoData;
            AddHeaders();
        }

        public void Add(T itm)
        {
            ItemsAndHeaders.Add(itm);
            Items.Add(itm);
        }

        public void Remove(T itm)
        {
            ItemsAndHeaders.Remove(itm);
            Items.Remove(itm);
        }

        /// <summary>
        /// The first six headers get id 0 and the last four id -1. Headers go only into
        /// ItemsAndHeaders, so Items.Count counts data items alone.
        /// </summary>
        private void AddHeaders()
        {
            AddHeader(GlobalData.GetTerminology("COMMON_CBO_None"), HeaderNone);
            AddHeader(GlobalData.GetTerminology("COMMON_CBO_Default"), HeaderDefault);
            AddHeader(GlobalData.GetTerminology("COMMON_CBO_Select"), HeaderSelect);
            AddHeader(GlobalData.GetTerminology("COMMON_CBO_All"), HeaderAll);
            AddHeader(GlobalData.GetTerminology("COMMON_CBO_Any"), HeaderAny);
            AddHeader("", BlankLine);
            AddHeader(GlobalData.GetTerminology("COMMON_CBO_None"), HeaderNoneNegativeId, -1);
            AddHeader(GlobalData.GetTerminology("COMMON_CBO_Default"), HeaderDefaultNegativeId, -1);
            AddHeader(GlobalData.GetTerminology("COMMON_CBO_Select"), HeaderSelectNegativeId, -1);
            AddHeader(GlobalData.GetTerminology("COMMON_CBO_Any"), HeaderAnyNegativeId, -1);
        }

        /// <summary>
        /// Each header gets a fresh empty model and is marked Active. The cast cannot fail because
        /// T derives from CacheItem&lt;M&gt;.
        /// </summary>
        private void AddHeader(string name, Common.CacheItems.Implementation.SelectableItem.Types type, int id = 0)
        {
            var header = new T() { Model = new M() };
            var itm = header as CacheItem<M>;
            if (itm != null)
            {
                itm.Id = id;
                itm.Name = name;
                itm.Type = type;
                itm.Active = true;
                ItemsAndHeaders.Add((T)itm);
            }
        }
    }
}
