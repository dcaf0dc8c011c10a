using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;
using System;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// This Class Can Create a <see cref="CapacityTypeWrapper"/>.
    /// </summary>
    public class CapacityTypeWrapperFactory : ICapacityTypeWrapperFactory
    {
        #region Private Members
        /// <summary>
        /// See <see cref="IDeliveryCapacityFactory"/>.
        /// </summary>
        private readonly Lazy<IDeliveryCapacityFactory> _deliveryCapacityFactory;
        #endregion

        #region Constructor

        /// <summary>
        /// Provide needed parameters for <see cref="IDeliveryCapacityFactory"/>.
        /// </summary>
        /// <param name="deliveryCapacityFactory">See <see cref="IDeliveryCapacityFactory"/>.</param>
        public CapacityTypeWrapperFactory(Lazy<IDeliveryCapacityFactory> deliveryCapacityFactory)
        {
            // The capacity factory is only resolved on the first Create call, not when this
            // factory is built.
            _deliveryCapacityFactory = deliveryCapacityFactory;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Create a <see cref="CapacityTypeWrapper"/>.
        /// </summary>
        /// <param name="delivery">See <see cref="Delivery"/>.</param>
        /// <param name="cat">See <see cref="CapacityType"/>.</param>
        /// <returns>See <see cref="CapacityTypeWrapper"/>.</returns>
        public CapacityTypeWrapper Create(Delivery delivery, CapacityType cat)
        {
            // Each call returns a new wrapper that scans the delivery's current capacities, so it
            // reflects rows added earlier.
            return new CapacityTypeWrapper(_deliveryCapacityFactory.Value, delivery, cat);
        }
        #endregion
    }
}
