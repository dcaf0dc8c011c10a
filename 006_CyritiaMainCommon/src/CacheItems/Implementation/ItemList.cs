/*
 * Holds one list of cached data items in two forms. Items holds only the data. ItemsAndHeaders is
 * an observable collection that starts with placeholder rows built as SelectableItem instances and
 * then receives the same data. The constructor creates both collections empty and then appends the
 * headers, so the headers come before any data added later through Add. Add and Remove keep the
 * two collections in step, and CacheState starts at NoData; nothing in this class changes it after
 * that.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Common.CacheItems.Implementation
{
    /// <summary>
    /// Class for cache items without officeId
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class ItemList<T> where T : DataItem
    {
        /// <summary>
        /// Load level of the list; this class itself only ever assigns NoData.
        /// </summary>
        public enum CacheStates
        {
            NoData, //no loaded data
            SingleEntities, //partial loaded but not 
            AllDataLoaded  //for given officeId All items from database are loaded
        }

        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        protected readonly ICacheItemsFactory _cacheItemsFactory;
        public ObservableCollectionEx<T> ItemsAndHeaders { get; set; }
        public List<T> Items { get; set; }
        public CacheStates CacheState { get; set; }

        public ItemList(IObservableCollectionExFactory observableCollectionExFactory, ICacheItemsFactory cacheItemsFactory)
        {
            _observableCollectionExFactory = observableCollectionExFactory;
            _cacheItemsFactory = cacheItemsFactory;
            ItemsAndHeaders = _observableCollectionExFactory.Create<T>();
            Items = [];
            CacheState = CacheStates.NoData;
            // Runs after both collections exist, so the header rows land at the front of
            // ItemsAndHeaders while Items stays empty.
            AddHeaders();          
        }

        public void Add(T itm)
        {
            ItemsAndHeaders.Add(itm, false);
            Items.Add(itm);
        }

        /// <summary>
        /// Removes the item from both collections; List.Remove drops only the first equal entry
        /// from Items and leaves it unchanged when the item is absent.
        /// </summary>
        public void Remove(T itm)
        {
            ItemsAndHeaders.Remove(itm);
            Items.Remove(itm);
        }

        /// <summary>
        /// Appends nine header rows, six with id 0 and three with id -1; the constructor already
        /// calls this, so any further call appends another nine.
        /// </summary>
        public void AddHeaders()
        {
            AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_None"), SelectableItem.Types.HeaderNone);
            AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Default"), SelectableItem.Types.HeaderDefault);
            AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Select"), SelectableItem.Types.HeaderSelect);
            AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_All"), SelectableItem.Types.HeaderAll);
            AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Any"), SelectableItem.Types.HeaderAny);
            AddHeader("", SelectableItem.Types.BlankLine);
            AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_None"), SelectableItem.Types.HeaderNoneNegativeId, -1);
            AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Select"), SelectableItem.Types.HeaderSelectNegativeId, -1);
            AddHeader(TerminologyProvider.GetTerminology("COMMON_CBO_Any"), SelectableItem.Types.HeaderAnyNegativeId, -1);
        }

        /// <summary>
        /// Takes a fresh T from the cache items factory; when T is not a SelectableItem the header
        /// is dropped without notice, so ItemsAndHeaders then holds data only.
        /// </summary>
        private void AddHeader(string name, SelectableItem.Types type, int id = 0)
        {
            T d = _cacheItemsFactory.Get<T>();

            if (d is SelectableItem sd)
            {
                sd.Id = id;
                sd.Name = name;
                sd.Type = type;

                ItemsAndHeaders.Add(d, false);
            }
        }
    }
}
