/*
 * Wraps one cached notification preference selection row for data binding. Its parent id is kept
 * in NPS_NOP_Id, and it links to other cached entities through four id columns. GetData fetches
 * rows from the server cache by parent ids and own ids, and Load copies one model into
 * change-notifying properties. Name then uses the cache passed to the constructor to look up the
 * linked entity's name. Load assigns OFF_Id first, because every Name lookup is scoped by it.
 */
using NodaTime;
using System.Collections.Generic;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Common.CacheItems.ImplementationV2;

namespace Cyritia.Main.Common.CacheItems.SelectableItems
{
    public class NotificationPreferenceSelection : CacheItem<Cyritia.Main.Model.Cache.NotificationPreferenceSelection>
    {
        /// <summary>
        /// Used only by Name for lookups, so it must be non-null before Name is read on a row whose
        /// linked ids include any value above zero.
        /// </summary>
        protected readonly ICache _cache;
        #region Id Properties
        new public int NPS_Id { get { return Id; } private set { if (Id != value) { Id = value; OnPropertyChanged("NPS_Id"); } } }
        public int NPS_NOP_Id { get { return ParentId; } private set { if (ParentId != value) { ParentId = value; OnPropertyChanged("NPS_NOP_Id"); } } }
        public int NPS_DAT_Id { get { return _model.NPS_DAT_Id; } private set { if (_model.NPS_DAT_Id != value) { _model.NPS_DAT_Id = value; OnPropertyChanged("NPS_DAT_Id");  } } }
        public int NPS_POT_Id { get { return _model.NPS_POT_Id; } private set { if (_model.NPS_POT_Id != value) { _model.NPS_POT_Id = value; OnPropertyChanged("NPS_POT_Id"); } } }
        public int NPS_STS_Id { get { return _model.NPS_STS_Id; } private set { if (_model.NPS_STS_Id != value) { _model.NPS_STS_Id = value; OnPropertyChanged("NPS_STS_Id"); } } }
        public int NPS_QUS_Id { get { return _model.NPS_QUS_Id; } private set { if (_model.NPS_QUS_Id != value) { _model.NPS_QUS_Id = value; OnPropertyChanged("NPS_QUS_Id"); } } }
        #endregion
        public override string Name
        {
            get
            {
                // Checks the ids in a fixed order (damage type, pod type, status, query set) and
                // uses the first one above zero. A row with NPS_DAT_Id 3 and NPS_STS_Id 7 shows
                // damage type 3's name, and a row with all four at zero falls back to the base
                // name.
                if (NPS_DAT_Id > 0)
                    return _cache.DamageTypes.GetName(OFF_Id, NPS_DAT_Id);
                else if (NPS_POT_Id > 0)
                    return _cache.PodTypes.GetName(OFF_Id, NPS_POT_Id);
                else if (NPS_STS_Id > 0)
                    return _cache.Statuses.GetName(OFF_Id, NPS_STS_Id);
                else if (NPS_QUS_Id > 0)
                    return _cache.QuerySets.GetName(OFF_Id, NPS_QUS_Id);
                else
                    return base.Name;
            }
        }
        public override List<ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int> parentIds, List<int> ids)
        {
            // Unlike the other item types here, this passes parentIds through, so selections can
            // be fetched for several parents in one call.
            return cacheDataSource.GetNotificationPreferenceSelections(OFF_Id, parentIds, ids);
        }
        public override void Load(Cyritia.Main.Model.Cache.NotificationPreferenceSelection model)
        {
            OFF_Id = model.OFF_Id;
            NPS_Id = model.Id;
            NPS_NOP_Id = model.ParentId;
            NPS_DAT_Id = model.NPS_DAT_Id;
            NPS_POT_Id = model.NPS_POT_Id;
            NPS_STS_Id = model.NPS_STS_Id;
            NPS_QUS_Id = model.NPS_QUS_Id;
        }
        public NotificationPreferenceSelection(ICache cache)
        {
            _cache = cache;
        }
    }
}
