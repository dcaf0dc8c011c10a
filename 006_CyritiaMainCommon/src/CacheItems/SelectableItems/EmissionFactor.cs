/*
 * Wraps a cached emission-factor model as a bindable item whose four values are all held on _model
 * itself, not in base-class properties. GetData fetches by OFF_Id and by both parentIds and ids,
 * so it can narrow by parent as well as by the item's own id. Load then sets OFF_Id and copies the
 * fields through private setters that notify only when a value changes.
 */
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class EmissionFactor : ImplementationV2.CacheItem<Model.Cache.EmissionFactor>
    {
        public int EMF_Id
        {
            get => _model.Id;
            private set
            {
                if (_model.Id != value)
                {
                    _model.Id = value;
                    OnPropertyChanged(nameof(EMF_Id));
                }
            }
        }
        public int EMF_PST_Id
        {
            // Stored as the model's generic ParentId field rather than under an EMF_ name.
            get => _model.ParentId;
            private set
            {
                if (_model.ParentId != value)
                {
                    _model.ParentId = value;
                    OnPropertyChanged(nameof(Cyritia.Main.Model.Cache.EmissionFactor.ParentId));
                }
            }
        }
        public int EMF_PVT_Id
        {
            get => _model.EMF_PVT_Id;
            private set
            {
                if (_model.EMF_PVT_Id != value)
                {
                    _model.EMF_PVT_Id = value;
                    OnPropertyChanged(nameof(EMF_PVT_Id));
                }
            }
        }
        public decimal EMF_EmissionFactor
        {
            get => _model.EMF_EmissionFactor;
            private set
            {
                // Decimal equality compares numeric value and ignores scale, so 1.0 and 1.00 count
                // as equal and raise no notification.
                if (_model.EMF_EmissionFactor != value)
                {
                    _model.EMF_EmissionFactor = value;
                    OnPropertyChanged(nameof(EMF_EmissionFactor));
                }
            }
        }

        public EmissionFactor()
        {
        }

        public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetEmissionFactors(OFF_Id, parentIds, ids);
        }

        public override void Load(Model.Cache.EmissionFactor model)
        {
            // OFF_Id is set directly, not through an EMF_ property.
            this.OFF_Id = model.OFF_Id;
            EMF_Id = model.Id;
            EMF_PST_Id = model.ParentId;
            EMF_PVT_Id = model.EMF_PVT_Id;
            EMF_EmissionFactor = model.EMF_EmissionFactor;
        }
    }
}
