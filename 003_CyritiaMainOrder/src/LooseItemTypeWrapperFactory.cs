using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;
using System;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// This Class Can Create a <see cref="LooseItemTypeWrapper"/>.
    /// </summary>
    public class LooseItemTypeWrapperFactory : ILooseItemTypeWrapperFactory
    {
        #region Private Members
        /// <summary>
        /// See <see cref="IDeliveryLooseItemBalanceFactory"/>.
        /// </summary>
        private readonly Lazy<IDeliveryLooseItemBalanceFactory> _deliveryLooseItemBalanceFactory;
        #endregion

        #region Constructor

        /// <summary>
        /// Provide needed parameters for <see cref="IDeliveryLooseItemBalanceFactory"/>.
        /// </summary>
        /// <param name="deliveryLooseItemBalanceFactory"><see cref="IDeliveryLooseItemBalanceFactory"/>.</param>
        public LooseItemTypeWrapperFactory(Lazy<IDeliveryLooseItemBalanceFactory> deliveryLooseItemBalanceFactory)
        {
            // The balance factory is resolved when Create is first called.
            _deliveryLooseItemBalanceFactory = deliveryLooseItemBalanceFactory;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Create a <see cref="LooseItemTypeWrapper"/>.
        /// </summary>
        /// <param name="delivery">See <see cref="Delivery"/>.</param>
        /// <param name="lit">See <see cref="LooseItemType"/>.</param>
        /// <returns>See <see cref="LooseItemTypeWrapper"/></returns>
        public LooseItemTypeWrapper Create(Delivery delivery, LooseItemType lit)
        {
            // The new wrapper binds to the first balance row for this type that exists on the
            // delivery when it is created.
            return new LooseItemTypeWrapper(_deliveryLooseItemBalanceFactory.Value, delivery, lit);
        }
        #endregion
    }
}
