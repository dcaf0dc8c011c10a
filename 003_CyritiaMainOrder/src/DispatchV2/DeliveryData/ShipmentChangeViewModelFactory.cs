/*
 * Builds ShipmentChangeViewModel instances from a ShipmentChange record and the dispatch view
 * model, supplying the shared services each one needs. Four of those services arrive wrapped in
 * Lazy, so they are resolved on the first Create call rather than when the factory itself is
 * constructed.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2.DeliveryData
{
    public class ShipmentChangeViewModelFactory : IShipmentChangeViewModelFactory
    {
        /// <summary>
        /// Each Lazy yields the same instance on every Value read, so all view models built by this
        /// factory share it.
        /// </summary>
        private readonly Lazy<IDamageFactory> _dataDamageFactory;
        private readonly Lazy<IAttachmentFactory> _dataAttachmentFactory;
        private readonly Lazy<IDeliveryLooseItemBalanceFactory> _deliveryLooseItemBalanceFactory;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<IDeliveryHelper> _deliveryHelper;
        private readonly ICache _cache;

        public ShipmentChangeViewModelFactory(
            Lazy<IDamageFactory> dataDamageFactory,
            Lazy<IAttachmentFactory> dataAttachmentFactory,
            Lazy<IDeliveryLooseItemBalanceFactory> deliveryLooseItemBalanceFactory,
            ICyritiaLogger cyritiaLogger,
            Lazy<IDeliveryHelper> deliveryHelper,
            ICache cache)
        {
            _dataDamageFactory = dataDamageFactory;
            _dataAttachmentFactory = dataAttachmentFactory;
            _deliveryLooseItemBalanceFactory = deliveryLooseItemBalanceFactory;
            _cyritiaLogger = cyritiaLogger;
            _deliveryHelper = deliveryHelper;
            _cache = cache;
        }

        public ShipmentChangeViewModel Create(ShipmentChange model, DispatchViewModel DispatchViewModel)
        {
            // Reading Value here is what resolves each lazy service; the logger and cache are
            // passed straight through.
            return new ShipmentChangeViewModel(
                _dataDamageFactory.Value,
                _dataAttachmentFactory.Value,
                _deliveryLooseItemBalanceFactory.Value,
                _cyritiaLogger,
                _deliveryHelper.Value,
                _cache,
                model,
                DispatchViewModel);
        }
    }
}
