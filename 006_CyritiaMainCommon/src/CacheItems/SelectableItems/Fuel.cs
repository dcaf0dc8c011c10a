/*
 * Caches one fuel record. FUE_Id and FUE_Name sit on the base Id and Name, while the unit and
 * emission value come from _model. Load copies these four values from a Model.Cache.Fuel, and
 * GetData fetches fuels for an OFF_Id and an id list.
 */
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class Fuel : CacheItem<Model.Cache.Fuel>
    {
        public int FUE_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FUE_Name
        {
            get => Name;
            private set
            {
                if (Name != value)
                {
                    Name = value;
                    OnPropertyChanged();
                }
            }
        }
        public string FUE_Unit
        {
            get => _model.FUE_Unit;
            private set
            {
                if (_model.FUE_Unit != value)
                {
                    _model.FUE_Unit = value;
                    OnPropertyChanged();
                }
            }
        }
        /// <summary>
        /// A non-nullable decimal compared by value. For example, 1.0 and 1.00 count as equal, so
        /// switching between them raises no notification.
        /// </summary>
        public decimal FUE_Emission
        {
            get => _model.FUE_Emission;
            private set
            {
                if (_model.FUE_Emission != value)
                {
                    _model.FUE_Emission = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// parentIds is ignored; only OFF_Id and ids reach GetFuels.
        /// </summary>
        public override List<Model.Cache.ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetFuels(OFF_Id, ids);
        }

        /// <summary>
        /// Does not assign OFF_Id, unlike most items here, so the item keeps its prior OFF_Id.
        /// </summary>
        public override void Load(Model.Cache.Fuel model)
        {
            FUE_Id = model.Id;
            FUE_Name = model.Name;
            FUE_Unit = model.FUE_Unit;
            FUE_Emission = model.FUE_Emission;
        }
    }
}
