/*
 * Holds the data source, logger and cache once and passes them, together with itself, to each
 * ObjectSchedule it builds. The three Create overloads match the three ObjectSchedule
 * constructors: empty, from a model, and from a cache item. Passing itself lets
 * ObjectSchedule.Copy build new instances with the same dependencies.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ScheduledObjects
{
    public class ObjectScheduleFactory : IObjectScheduleFactory
    {
        private readonly IObjectSchedule _objectScheduleDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public ObjectScheduleFactory(
            IObjectSchedule objectScheduleDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache
        )
        {
            _objectScheduleDataSource = objectScheduleDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public ObjectSchedule Create()
        {
            return new ObjectSchedule(this, _objectScheduleDataSource, _cyritiaLogger, _cache);
        }

        /// <summary>
        /// ObjectSchedule.Copy uses this overload; the model goes through Load.
        /// </summary>
        public ObjectSchedule Create(Model.Order.ObjectSchedule model)
        {
            return new ObjectSchedule(this, _objectScheduleDataSource, _cyritiaLogger, _cache, model);
        }

        public ObjectSchedule Create(Common.CacheItems.SelectableItems.ObjectSchedule data)
        {
            return new ObjectSchedule(this, _objectScheduleDataSource, _cyritiaLogger, _cache, data);
        }
    }
}
