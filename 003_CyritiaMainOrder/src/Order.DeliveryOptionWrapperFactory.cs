using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;
using System;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// This Class Can Create a <see cref="DeliveryOptionWrapper "/>.
    /// </summary>
    public class DeliveryOptionWrapperFactory : IDeliveryOptionWrapperFactory
    {
        #region Private Members
        /// <summary>
        /// See <see cref="IDeliveryDeliveryOptionFactory"/>.
        /// </summary>
        private readonly Lazy<IDeliveryDeliveryOptionFactory> _deliveryDeliveryOptionFactory;
        #endregion

        #region Constructor

        /// <summary>
        /// Provide needed parameters for <see cref="DeliveryOptionWrapper"/>.
        /// </summary>
        /// <param name="deliveryDeliveryOptionFactory">See <see cref="IDeliveryDeliveryOptionFactory"/>.</param>
        public DeliveryOptionWrapperFactory(Lazy<IDeliveryDeliveryOptionFactory> deliveryDeliveryOptionFactory)
        {
            // The delivery option link factory is resolved lazily, when Create is first called.
            _deliveryDeliveryOptionFactory = deliveryDeliveryOptionFactory;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Create a <see cref="DeliveryOptionWrapper"/>.
        /// </summary>
        /// <param name="delivery">See <see cref="Delivery"/>.</param>
        /// <param name="deo">See <see cref="DeliveryOption"/> .</param>
        /// <returns>See <see cref="DeliveryOptionWrapper"/>.</returns>
        public DeliveryOptionWrapper Create(Delivery delivery, DeliveryOption deo)
        {
            // Each wrapper is built against the delivery's current options, so create it after
            // those options are loaded.
            return new DeliveryOptionWrapper(_deliveryDeliveryOptionFactory.Value, delivery, deo);
        }

        #endregion
    }
}
