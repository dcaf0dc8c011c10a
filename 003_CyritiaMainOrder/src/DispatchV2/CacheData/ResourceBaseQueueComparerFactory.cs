/*
 * Builds ResourceBaseQueueComparer instances, each bound to a given dispatch view model, and all
 * sharing one lazily resolved queue-item helper factory.
 */
using System;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class ResourceBaseQueueComparerFactory : IResourceBaseQueueComparerFactory
    {
        private readonly Lazy<IQueueItemViewModelHelperFactory> _queueItemViewModelHelperFactory;

        public ResourceBaseQueueComparerFactory(Lazy<IQueueItemViewModelHelperFactory> queueItemViewModelHelperFactory)
        {
            _queueItemViewModelHelperFactory = queueItemViewModelHelperFactory;
        }

        public ResourceBaseQueueComparer Create(DispatchViewModel dispatchViewModel)
        {
            // Reading Value resolves the helper factory on the first Create call rather than at
            // construction.
            return new ResourceBaseQueueComparer(_queueItemViewModelHelperFactory.Value, dispatchViewModel);
        }
    }
}
