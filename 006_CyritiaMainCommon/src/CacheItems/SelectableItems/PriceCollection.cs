/*
 * Wraps a cached PriceCollection model and links it to related cache entries through the injected
 * ICache. Load copies the model's values into properties, storing the parent id as PCO_PLT_Id.
 * PriceListServiceType, PST_Id and PST_Name are derived from that id on every read rather than
 * stored, which is why the PCO_PLT_Id setter also raises their notifications.
 * PriceCollectionCalculations takes the PCC ids from this collection's member calculations. It
 * then walks the price list reached through PriceListServiceType and that list's parent chain,
 * collecting the active calculations with those ids.
 */
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using PriceListServiceType = Cyritia.Main.Common.CacheItems.DataItems.PriceListServiceType;


namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class PriceCollection : CacheItem<Model.Cache.PriceCollection>
    {
        /// <summary>
        /// The lookup properties use this on every read. It is separate from the ICache parameter
        /// that GetData receives.
        /// </summary>
        protected readonly ICache _cache;

        public PriceCollection(ICache cache)
        {
            _cache = cache;
        }

        public int PCO_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(PCO_Id));
                }
            }
        }

        public int PCO_PLT_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(PCO_PLT_Id));
                    // These three getters derive from ParentId, so without these calls bound views
                    // would keep showing the old service type, id and name.
                    OnPropertyChanged(nameof(PriceListServiceType));
                    OnPropertyChanged(nameof(PST_Id));
                    OnPropertyChanged(nameof(PST_Name));
                }
            }
        }

        public int PST_Id
        {
            get
            {
                // Yields 0 when the service type lookup returns null.
                return PriceListServiceType?.PLT_PST_Id ?? 0;
            }
        }

        public string PST_Name
        {
            get
            {
                // GetName runs twice per read. An empty or whitespace-only result is turned into
                // null, so callers see either a non-blank name or null.
                return string.IsNullOrWhiteSpace(_cache.ServiceTypes.GetName(OFF_Id, PST_Id)) ? null : _cache.ServiceTypes.GetName(OFF_Id, PST_Id);
            }
        }

        public int PCO_PZO_Id_From
        {
            get => _model.PCO_PZO_Id_From;
            private set
            {
                if (_model.PCO_PZO_Id_From != value)
                {
                    _model.PCO_PZO_Id_From = value;
                    OnPropertyChanged(nameof(PCO_PZO_Id_From));
                }
            }
        }

        public int PCO_PZO_Id_To
        {
            get => _model.PCO_PZO_Id_To;
            private set
            {
                if (_model.PCO_PZO_Id_To != value)
                {
                    _model.PCO_PZO_Id_To = value;
                    OnPropertyChanged(nameof(PCO_PZO_Id_To));
                }
            }
        }

        public string PCO_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged(nameof(PCO_Name));
                }
            }
        }

        public decimal PCO_TrashPrice
        {
            get => _model.PCO_TrashPrice;
            private set
            {
                if (_model.PCO_TrashPrice != value)
                {
                    _model.PCO_TrashPrice = value;
                    OnPropertyChanged(nameof(PCO_TrashPrice));
                }
            }
        }

        public decimal? PCO_MinimumWeight
        {
            get => _model.PCO_MinimumWeight;
            private set
            {
                if (_model.PCO_MinimumWeight != value)
                {
                    _model.PCO_MinimumWeight = value;
                    OnPropertyChanged(nameof(PCO_MinimumWeight));
                }
            }
        }

        public decimal? PCO_MaximumWeight
        {
            get => _model.PCO_MaximumWeight;
            private set
            {
                if (_model.PCO_MaximumWeight != value)
                {
                    _model.PCO_MaximumWeight = value;
                    OnPropertyChanged(nameof(PCO_MaximumWeight));
                }
            }
        }

        public decimal? PCO_MinimumDistance
        {
            get => _model.PCO_MinimumDistance;
            private set
            {
                if (_model.PCO_MinimumDistance != value)
                {
                    _model.PCO_MinimumDistance = value;
                    OnPropertyChanged(nameof(PCO_MinimumDistance));
                }
            }
        }

        public decimal? PCO_MaximumDistance
        {
            get => _model.PCO_MaximumDistance;
            private set
            {
                if (_model.PCO_MaximumDistance != value)
                {
                    _model.PCO_MaximumDistance = value;
                    OnPropertyChanged(nameof(PCO_MaximumDistance));
                }
            }
        }

        /// <summary>
        /// Backed by _model.IsActive directly, so Load's assignment of model.IsActive compares
        /// against whatever _model currently holds.
        /// </summary>
        public bool PCO_Active
        {
            get => _model.IsActive;
            private set
            {
                if (_model.IsActive != value)
                {
                    _model.IsActive = value;
                    OnPropertyChanged(nameof(PCO_Active));
                }
            }
        }
     

        /// <summary>
        /// Unlike PriceAddServiceType, this passes both parentIds and ids on to the data source.
        /// </summary>
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
           return cacheDataSource.GetPriceCollections(OFF_Id, parentIds, ids);
        }

        public override void Load(Model.Cache.PriceCollection model)
        {
            OFF_Id = model.OFF_Id;
            PCO_Id = model.Id;
            PCO_PLT_Id = model.ParentId;
            PCO_PZO_Id_From = model.PCO_PZO_Id_From;
            PCO_PZO_Id_To = model.PCO_PZO_Id_To;
            PCO_Name = model.Name;
            PCO_TrashPrice = model.PCO_TrashPrice;
            PCO_MinimumWeight = model.PCO_MinimumWeight;
            PCO_MaximumWeight = model.PCO_MaximumWeight;
            PCO_MinimumDistance = model.PCO_MinimumDistance;
            PCO_MaximumDistance = model.PCO_MaximumDistance;
            PCO_Active = model.IsActive;
            // Order is assigned to the inherited member directly, so no PCO_ property notification
            // is raised for it.
            this.Order = model.Order;
        }

        public PriceListServiceType PriceListServiceType
        {
            get
            {
                // Looked up anew on each read with loadIfNotExists set; no reference is kept
                // between reads.
                return _cache.PriceListServiceTypes.GetSingle(OFF_Id, PCO_PLT_Id, loadIfNotExists: true);
            }
        }

        public List<PriceCollectionCalculation> PriceCollectionCalculations
        {
            get
            {
                // These are the ids of the calculations named by this collection's member entries.
                // The HashSet collapses duplicates and gives fast Contains checks in the filter.
                List<int> PCC_Ids = _cache.PriceCollectionMemberCalculations.GetAll(OFF_Id, PCO_Id).Select(x => x.PCM_PCC_Id).ToList();
                HashSet<int> PCC_Ids_to_get = new HashSet<int>(PCC_Ids);
                // The walk starts at the service type's price list. A PLT_PLI_Id of 0 makes the
                // helper return an empty list.
                int PLI_Id = PriceListServiceType.PLT_PLI_Id;

                return GetPriceCollectionCalculations(OFF_Id, PLI_Id, PCC_Ids_to_get);
            }
        }

        /// <summary>
        /// Walks recursively up the price-list parent chain. Example: list 5 has parent 3, and list
        /// 3 has parent 0. The walk collects the matches from 5, recurses into 3 and appends 3's
        /// matches, then stops because 3's parent is 0. checkedPLI_Ids guards against cycles: if 3
        /// pointed back to 5, the repeat call would return null and be skipped.
        /// </summary>
        private List<PriceCollectionCalculation> GetPriceCollectionCalculations(int OFF_Id, int PLI_Id, HashSet<int> PCC_Ids_to_get, HashSet<int> checkedPLI_Ids = null)
        {
            if (PLI_Id == 0) return new List<PriceCollectionCalculation>();
            if (checkedPLI_Ids == null) checkedPLI_Ids = new HashSet<int>();
            // A list that was already visited returns null rather than an empty list, and the
            // caller treats null as nothing to add.
            if (checkedPLI_Ids.Contains(PLI_Id)) return null;
            checkedPLI_Ids.Add(PLI_Id);

            List<PriceCollectionCalculation> allPriceCollectionCalculations = _cache.PriceCollectionCalculations.GetAll(OFF_Id, PLI_Id);

            // Keeps only calculations that are both named by a member entry and active.
            List<PriceCollectionCalculation> priceCollectionCalculations = allPriceCollectionCalculations
                .Where(pcc => PCC_Ids_to_get.Contains(pcc.Id) && pcc.Active)
                .ToList();

            // The current list must be found in the cache, since its PLI_PLI_Id_Parent decides
            // whether the walk continues.
            PLI_Id = _cache.PriceLists.GetSingle(OFF_Id, PLI_Id, loadIfNotExists: true).PLI_PLI_Id_Parent;
            if (PLI_Id != 0)
            {
                var tariffListParentCalculations = GetPriceCollectionCalculations(OFF_Id, PLI_Id, PCC_Ids_to_get, checkedPLI_Ids);

                if (tariffListParentCalculations != null)
                {
                    // Parent results are appended after the child's, so nearer lists come first in
                    // the result. Duplicates across lists are not removed.
                    priceCollectionCalculations.AddRange(tariffListParentCalculations);
                }
            }

            return priceCollectionCalculations;
        }
    }

}
