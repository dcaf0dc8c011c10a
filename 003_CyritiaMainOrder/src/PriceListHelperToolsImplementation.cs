/*
 * Answers pricing lookups by walking a price list and its chain of parent lists in the cache.
 * Calculations and service collections are gathered from the starting list first and then from
 * each ancestor, and a set of visited ids stops the walk if the chain loops. The zone collection
 * lookup climbs the chain only until some list has an entry for the requested service type. Two
 * comparers order service types and vehicle types: defaults come first, then lower order values,
 * then lower ids. All data is read from the cache injected at construction.
 */
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Order
{
    public class PriceListHelperToolsImplementation : IPriceListHelperTools
    {
        protected readonly ICache _cache;

        public PriceListHelperToolsImplementation(ICache cache)
        {
            _cache = cache;
        }

        /// <summary>
        /// Keeps each active, manually selectable calculation, keyed by PCC_Code. The child list is
        /// visited before its ancestors, so when a code appears on both, the nearer list's entry
        /// wins. Example: the child has code B and the parent has A and B; the result is A from the
        /// parent and B from the child.
        /// </summary>
        public List<Common.CacheItems.SelectableItems.PriceCollectionCalculation> GetPriceCollectionCalculationsForPriceList(int OFF_Id, int PLI_Id)
        {
            var dic = new Dictionary<string, Common.CacheItems.SelectableItems.PriceCollectionCalculation>();
            // Visited list ids end the walk if the parent chain ever leads back to a list already
            // seen.
            var handledPli = new HashSet<int>();

            var pli = _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true);

            while (pli != null)
            {
                if (handledPli.Contains(pli.PLI_Id))
                {
                    break;
                }
                handledPli.Add(pli.PLI_Id);

                var collectionPccs = _cache.PriceCollectionCalculations.GetAll(pli.OFF_Id, pli.PLI_Id);
                foreach (var pcc in collectionPccs)
                {
                    if (pcc.PCC_ManualSelection && pcc.PCC_Active && !dic.ContainsKey(pcc.PCC_Code))
                    {
                        dic[pcc.PCC_Code] = pcc;
                    }
                }

                // A parent id of 0 marks the top of the chain.
                if (pli.PLI_PLI_Id_Parent == 0)
                {
                    pli = null;
                }
                else
                {
                    pli = _cache.PriceLists.GetSingle(pli.OFF_Id, pli.PLI_PLI_Id_Parent, true);
                }
            }

            var pccList = new List<Common.CacheItems.SelectableItems.PriceCollectionCalculation>(dic.Values);
            // The final order comes from string.Compare on Code, not from the order in which the
            // lists were visited.
            pccList.Sort((x, y) => string.Compare(x.Code, y.Code));

            return pccList;
        }

        /// <summary>
        /// Sort order: a default type comes before a non-default one, then ascending PST_Order,
        /// then ascending PST_Id. Example: x is non-default with order 3 and y is non-default with
        /// order 1; the result is 2, so y sorts first.
        /// </summary>
        public int CompareServiceTypes(Common.CacheItems.SelectableItems.PriceServiceType x, Common.CacheItems.SelectableItems.PriceServiceType y)
        {
            if (x.PST_Default != y.PST_Default)
            {
                if (x.PST_Default && !y.PST_Default)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            else if (x.PST_Order != y.PST_Order)
            {
                return x.PST_Order - y.PST_Order;
            }
            return x.PST_Id - y.PST_Id;
        }
       

        /// <summary>
        /// Applies the same rule as CompareServiceTypes, using the PVT fields.
        /// </summary>
        public int CompareVehicleTypes(Common.CacheItems.SelectableItems.PriceVehicleType x, Common.CacheItems.SelectableItems.PriceVehicleType y)
        {
            if (x.PVT_Default != y.PVT_Default)
            {
                if (x.PVT_Default && !y.PVT_Default)
                {
                    return -1;
                }
                else
                {
                    return 1;
                }
            }
            else if (x.PVT_Order != y.PVT_Order)
            {
                return x.PVT_Order - y.PVT_Order;
            }
            return x.PVT_Id - y.PVT_Id;
        }

        /// <summary>
        /// Returns the starting list's active collections first, each group ordered by Order,
        /// followed by each ancestor's group in turn up the chain.
        /// </summary>
        public List<Common.CacheItems.SelectableItems.PriceCollection> GetServicePriceCollections(int OFF_Id, int PLI_Id, int PST_Id)
        {
            var handledPli = new List<int>();
            var pcos = new List<Common.CacheItems.SelectableItems.PriceCollection>();

            AddServicePriceCollections(pcos, OFF_Id, PLI_Id, PST_Id, handledPli);

            return pcos;
        }

        private void AddServicePriceCollections(List<Common.CacheItems.SelectableItems.PriceCollection> pcos, int OFF_Id, int PLI_Id, int PST_Id, List<int> handledPli)
        {
            // Recursion ends at parent id 0 or at a list already visited.
            if (PLI_Id == 0 || handledPli.Contains(PLI_Id))
            {
                return;
            }

            // Only the first active entry for PST_Id counts. When there is none, this list adds
            // nothing, but the walk still continues to its parent.
            var PLT_Id = _cache.PriceListServiceTypes.GetAll(OFF_Id, PLI_Id).FirstOrDefault(a => a.PLT_PST_Id == PST_Id && a.PLT_Active)?.PLT_Id ?? 0;

            if (PLT_Id != 0)
            {
                pcos.AddRange(from x in _cache.PriceCollections.GetAll(OFF_Id, PLT_Id) where x.Active orderby x.Order select x);
            }

            handledPli.Add(PLI_Id);

            // Recurses into the parent list, one level per ancestor.
            var nextPliId = _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true).PLI_PLI_Id_Parent;

            AddServicePriceCollections(pcos, OFF_Id, nextPliId, PST_Id, handledPli);
        }

        public int GetPriceZoneCollection(int OFF_Id, int PLI_Id, int PST_Id, int PCC_Id)
        {
            // The public entry starts with no visited set; the private overload creates one the
            // first time it has to climb.
            return GetPriceZoneCollection(OFF_Id, PLI_Id, PST_Id, PCC_Id, null);
        }

        private int GetPriceZoneCollection(int OFF_Id, int PLI_Id, int PST_Id, int PCC_Id, HashSet<int> plis)
        {
            if (PST_Id == 0)
            {
                return 0;
            }

            // A nonzero PCC_Id whose calculation has its own zone collection wins outright. The
            // recursive call passes 0, so ancestors are judged only by their service-type entries.
            if (PCC_Id != 0 && _cache.PriceCollectionCalculations.GetSingle(OFF_Id, PCC_Id, true).PCC_PZC_Id != 0)
            {
                return _cache.PriceCollectionCalculations.GetSingle(OFF_Id, PCC_Id, true).PCC_PZC_Id;
            }

            var PLT = _cache.PriceListServiceTypes.GetAll(OFF_Id, PLI_Id)?.FirstOrDefault(x => x.PLT_PST_Id == PST_Id);


            // When this list has no entry for the service type, the lookup moves up to its parent;
            // a list that is not found yields parent 0.
            if (PLT == null)
            {
                var nextPliId = _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true)?.PLI_PLI_Id_Parent ?? 0;
                if (plis == null)
                {
                    plis = new HashSet<int>();
                }
                // Returns 0 when the parent has already been visited.
                if (plis.Contains(nextPliId))
                {
                    return 0;
                }
                plis.Add(PLI_Id);

                return GetPriceZoneCollection(OFF_Id, nextPliId, PST_Id, 0, plis);
            }
            else
            {
                // An entry that exists but is inactive or has no zone collection does not climb
                // any further. It falls back to this list's PLI_PZC_Id, or to the default id for
                // OFF_Id when that lookup yields null.
                if (PLT.PLT_PZC_Id != 0 && PLT.PLT_Active)
                {
                    return PLT.PLT_PZC_Id;
                }

                return _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, true)?.PLI_PZC_Id ?? _cache.PriceZoneCollections.GetDefaultId(OFF_Id);
            }
        }
    }
}
