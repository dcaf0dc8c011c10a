/*
 * Caches the link between a material site and a price collection calculation. It exposes a derived
 * PLI_Id that is read through the injected cache. Load copies a model record through setters that
 * notify only on a change.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class MaterialSitePriceCollectionCalculation : CacheItem<Model.Cache.MaterialSitePriceCollectionCalculation>
    {
        protected readonly ICache _cache;

        #region Properties

        public int MAP_Id { get => Id; private set { if (Id != value) { Id = value; OnPropertyChanged(nameof(MAP_Id)); } } }
        public int MAP_MAS_Id { get => _model.MAP_MAS_Id; private set { if (_model.MAP_MAS_Id != value) { _model.MAP_MAS_Id = value; OnPropertyChanged(nameof(MAP_MAS_Id)); } } }
        public int MAP_PCC_Id
        {
            get => _model.MAP_PCC_Id;
            private set
            {
                if (_model.MAP_PCC_Id != value)
                {
                    _model.MAP_PCC_Id = value;
                    // PLI_Id is computed from MAP_PCC_Id, so listeners are told to re-read it
                    // whenever the link changes.
                    OnPropertyChanged(nameof(MAP_PCC_Id));
                    OnPropertyChanged(nameof(PLI_Id));
                }
            }
        }

        public int PLI_Id
        {
            // The value is not stored. Each read fetches the calculation by OFF_Id and MAP_PCC_Id,
            // with the third argument true, and passes its PLI_Id through
            // Util.CheckForNullInteger.
            get { return Util.CheckForNullInteger(_cache.PriceCollectionCalculations.GetSingle(OFF_Id, MAP_PCC_Id, true).PLI_Id); }
        }

        #endregion

        #region Methods

        #region CRUD

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetMaterialSitePriceCollectionCalculations(OFF_Id, ids);
        }


        public override void Load(Model.Cache.MaterialSitePriceCollectionCalculation model)
        {
            // OFF_Id is set before MAP_PCC_Id, so a listener that re-reads PLI_Id on the change
            // notification looks it up under the new OFF_Id.
            OFF_Id = model.OFF_Id;
            MAP_Id = model.Id;
            MAP_MAS_Id = model.MAP_MAS_Id;
            MAP_PCC_Id = model.MAP_PCC_Id;
        }

        #endregion

        #endregion

        #region Constructors

        public MaterialSitePriceCollectionCalculation(ICache cache)
        {
            _cache = cache;
        }

        #endregion
    }
}
