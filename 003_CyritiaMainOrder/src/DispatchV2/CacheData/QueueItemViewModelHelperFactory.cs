/*
 * Hands out a new QueueItemViewModelHelper on each Create; all of them share the cache given to
 * this factory.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class QueueItemViewModelHelperFactory
        : IQueueItemViewModelHelperFactory
    {
        private readonly ICache _cache;

        public QueueItemViewModelHelperFactory(ICache cache)
        {
            _cache = cache;
        }

        public QueueItemViewModelHelper Create()
        {
            return new QueueItemViewModelHelper(_cache);
        }
    }
}
