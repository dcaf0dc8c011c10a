/*
 * Maps one road toll grouping cache model onto a CacheItem whose properties raise change
 * notifications. GetData asks ICache for a batch of results filtered by office, parent id list and
 * id list. Load then copies one model's fields in, each through a private setter that notifies
 * only when the value really changes.
 */
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using System.Collections.Generic;
using RoadTollGroupingModel = Cyritia.Main.Model.Cache.RoadTollGrouping;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
    public class RoadTollGrouping : CacheItem<RoadTollGroupingModel>
    {
        /// <summary>
        /// Reads and writes the base Id, so RTG_Id and Id can never hold different values.
        /// </summary>
        public int RTG_Id
        {
            get => Id;
            private set
            {
                if (Id != value)
                {
                    Id = value;
                    OnPropertyChanged(nameof(RTG_Id));
                }
            }
        }

        /// <summary>
        /// Unlike RTG_Id, this value lives on _model.ParentId rather than the base ParentId, so the
        /// setter changes the model object itself.
        /// </summary>
        public int RTG_COU_Id
        {
            get => _model.ParentId;
            private set
            {
                if (_model.ParentId != value)
                {
                    _model.ParentId = value;
                    OnPropertyChanged(nameof(RTG_COU_Id));
                }
            }
        }

        public string RTG_TollType
        {
            get => _model.RTG_TollType;
            private set
            {
                if (_model.RTG_TollType != value)
                {
                    _model.RTG_TollType = value;
                    OnPropertyChanged(nameof(RTG_TollType));
                }
            }
        }

        public int RTG_GroupType
        {
            get => _model.RTG_GroupType;
            private set
            {
                if (_model.RTG_GroupType != value)
                {
                    _model.RTG_GroupType = value;
                    OnPropertyChanged(nameof(RTG_GroupType));
                }
            }
        }

        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> ROU_Ids, List<int> ids)
        {
            return cacheDataSource.GetRoadTollGroupings(OFF_Id, ROU_Ids, ids);
        }

        /// <summary>
        /// OFF_Id is assigned first and without a change check. The four properties after it each
        /// notify separately, so a listener can see a half-loaded item between steps.
        /// </summary>
        public override void Load(RoadTollGroupingModel model)
        {
            OFF_Id = model.OFF_Id;
            RTG_Id = model.Id;
            RTG_COU_Id = model.ParentId;
            RTG_TollType = model.RTG_TollType;
            RTG_GroupType = model.RTG_GroupType;
        }
    }
}
