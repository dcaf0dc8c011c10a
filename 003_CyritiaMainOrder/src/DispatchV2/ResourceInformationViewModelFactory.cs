/*
 * Creates ResourceInformationViewModel instances, each given the same ICache that this factory
 * received at construction.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2
{
    public class ResourceInformationViewModelFactory
        : IResourceInformationViewModelFactory
    {
        private readonly ICache _cache;
        public ResourceInformationViewModelFactory(ICache cache)
        {
            _cache = cache;
        }

        public ResourceInformationViewModel Create()
        {
            return new ResourceInformationViewModel(_cache);
        }
    }
}
