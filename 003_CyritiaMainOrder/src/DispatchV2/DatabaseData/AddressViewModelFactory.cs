/*
 * Creates AddressViewModel instances, handing each one the logger and cache this factory received
 * together with the per-address arguments.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public class AddressViewModelFactory : IAddressViewModelFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public AddressViewModelFactory(
            ICyritiaLogger cyritiaLogger,
            ICache cache)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }
        public AddressViewModel Create(DispatchViewModel dispatchViewModel, DeliveryViewModel parent, Address model)
        {
            // Each call builds a new wrapper; nothing is cached or reused here.
            return new AddressViewModel(_cyritiaLogger, _cache, dispatchViewModel, parent, model);
        }
    }
}
