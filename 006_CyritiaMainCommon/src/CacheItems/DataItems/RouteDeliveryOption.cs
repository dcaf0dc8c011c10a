/*
 * Wraps one route delivery option model as a notifying cache item. GetData fetches results from
 * ICache by office, parent ids and ids, and Load copies a model's office, id, route parent and
 * delivery option id into it.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;
using RouteDeliveryOptionModel = Cyritia.Main.Model.Cache.RouteDeliveryOption;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class RouteDeliveryOption : CacheItem<RouteDeliveryOptionModel>
    {
        public int RDO_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(RDO_Id));
                }
            }
        }
        /// <summary>
        /// Stored in the base ParentId rather than in _model, so this setter leaves _model.ParentId
        /// untouched.
        /// </summary>
        public int RDO_ROU_Id
        {
            get => ParentId;
            private set
            {
                if (ParentId != value)
                {
                    ParentId = value;
                    OnPropertyChanged(nameof(RDO_ROU_Id));
                }
            }
        }
        public int RDO_DEO_Id
        {
            get => _model.RDO_DEO_Id;
            private set
            {
                if (_model.RDO_DEO_Id != value)
                {
                    _model.RDO_DEO_Id = value;
                    OnPropertyChanged(nameof(RDO_DEO_Id));
                }
            }
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            return cacheDataSource.GetRouteDeliveryOptions(OFF_Id, parentIds, ids);
        }

        /// <summary>
        /// Each setter compares before it writes, so reloading an identical model raises no
        /// notifications for these properties. OFF_Id is assigned without that check.
        /// </summary>
        public override void Load(RouteDeliveryOptionModel model)
        {
            OFF_Id = model.OFF_Id;
            RDO_Id = model.Id;
            RDO_ROU_Id = model.ParentId;
            RDO_DEO_Id = model.RDO_DEO_Id;
        }
    }
}
