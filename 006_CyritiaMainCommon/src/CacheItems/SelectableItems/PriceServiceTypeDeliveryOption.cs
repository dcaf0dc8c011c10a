/*
 * Wraps one cached link between a delivery option and a price service type as a bindable item.
 * GetData fetches the rows for an office by id. Load copies the office, the id and the two foreign
 * keys through private setters that raise a notice only when a value differs.
 */
using System.Collections.Generic;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class PriceServiceTypeDeliveryOption : CacheItem<Model.Cache.PriceServiceTypeDeliveryOption>
    {
        public int PSD_Id
        {
            get { return Id; }
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(PSD_Id));
                }
            }
        }
        /// <summary>
        /// Delivery option side of the link, held in a model field.
        /// </summary>
        public int PSD_DEO_Id
        {
            get { return _model.PSD_DEO_Id; }
            private set
            {
                if (_model.PSD_DEO_Id != value)
                {
                    _model.PSD_DEO_Id = value;
                    OnPropertyChanged(nameof(PSD_DEO_Id));
                }
            }
        }
        /// <summary>
        /// Price service type side of the link, held in a model field.
        /// </summary>
        public int PSD_PST_Id
        {
            get { return _model.PSD_PST_Id; }
            private set
            {
                if (_model.PSD_PST_Id != value)
                {
                    _model.PSD_PST_Id = value;
                    OnPropertyChanged(nameof(PSD_PST_Id));
                }
            }
        }

        /// <summary>
        /// Only OFF_Id and ids are passed to the data source; parentIds is not used.
        /// </summary>
        public override List<ResultContainer> GetData(Cyritia.Main.Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetPriceServiceTypeDeliveryOptions(OFF_Id, ids);
        }

        public override void Load(Model.Cache.PriceServiceTypeDeliveryOption model)
        {
            OFF_Id = model.OFF_Id;
            PSD_Id = model.Id;
            PSD_DEO_Id = model.PSD_DEO_Id;
            PSD_PST_Id = model.PSD_PST_Id;
        }


    }
}
