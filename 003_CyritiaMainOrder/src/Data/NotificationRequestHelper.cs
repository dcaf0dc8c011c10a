/*
 * Turns one office's cache entries into a flat list of Id/Name pairs for the kind of item a
 * notification trigger watches: statuses, damage types, POD types or query sets. Each call reads
 * the cache again and builds a new list; nothing is kept between calls.
 */
using System.Collections.Generic;

namespace Cyritia.Main.Order.Data
{
    public class NotificationRequestHelper
    {
        /// <summary>
        /// GetSelection reads this cache, which is set once in the constructor and is protected so
        /// subclasses can use it.
        /// </summary>
        protected readonly Common.ICache _cache;

        /// <summary>
        /// OFF_Id limits the cache lookup to one office. A trigger with no case here, such as
        /// OnEtaChange, yields an empty list rather than an error.
        /// </summary>
        public List<NotificationRequest.NotificationSelectionWrapperBase> GetSelection(int OFF_Id, Model.Tables.NOG_NotificationTrigger trigger)
        {
            var Selection = new List<NotificationRequest.NotificationSelectionWrapperBase>();

            switch (trigger)
            {
                case Model.Tables.NOG_NotificationTrigger.OnStatusChange:
                    foreach (var status in _cache.Statuses.GetAll(OFF_Id))
                    {
                        Selection.Add(new NotificationRequest.NotificationSelectionWrapperBase()
                        {
                            Id = status.Id,
                            Name = status.Name,
                        });
                    }
                    break;
                case Model.Tables.NOG_NotificationTrigger.OnDamageTypeChange:
                    foreach (var damageType in _cache.DamageTypes.GetAll(OFF_Id))
                    {
                        Selection.Add(new NotificationRequest.NotificationSelectionWrapperBase()
                        {
                            Id = damageType.Id,
                            Name = damageType.Name,
                        });
                    }
                    break;
                case Model.Tables.NOG_NotificationTrigger.OnPODTypeChange:
                    // POD types use MainNamePlusName where the other three kinds use Name, so
                    // these entries carry the combined label.
                    foreach (var podType in _cache.PodTypes.GetAll(OFF_Id))
                    {
                        Selection.Add(new NotificationRequest.NotificationSelectionWrapperBase()
                        {
                            Id = podType.Id,
                            Name = podType.MainNamePlusName,
                        });
                    }
                    break;
                case Model.Tables.NOG_NotificationTrigger.OnQuerySetResultChane:
                    foreach (var querySet in _cache.QuerySets.GetAll(OFF_Id))
                    {
                        Selection.Add(new NotificationRequest.NotificationSelectionWrapperBase()
                        {
                            Id = querySet.Id,
                            Name = querySet.Name,
                        });
                    }
                    break;
            }
            // Items appear in the order in which the cache's GetAll returns them.
            return Selection;
        }

        public NotificationRequestHelper(Common.ICache cache)
        {
            _cache = cache;
        }
    }
}
