/*
 * Pairs one capacity type with the delivery's matching capacity record, if one exists, and exposes
 * a nullable quantity that creates, revives or flags that record. The constructor links the
 * record, and the Quantity setter either reuses it or builds a new one through the factory and
 * adds it to the delivery. Setting null only sets the record's Delete flag and never removes it
 * from the collection. Every set raises the delivery's data, weight and price change flags.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// Provides wrapping of <see cref="DeliveryCapacity"/> and <see cref="CapacityType"/>.
    /// </summary>
    public class CapacityTypeWrapper
    {
        #region Protected Members

        /// <summary>
        /// See <see cref="Cyritia.Main.Order.Data.IDeliveryCapacityFactory"/>.
        /// </summary>
        protected readonly IDeliveryCapacityFactory _deliveryCapacityFactory;

        /// <summary>
        /// The <see cref="Delivery"/>.
        /// </summary>
        private readonly Delivery _delivery;

        #endregion

        #region Public Members

        /// <summary>
        /// The <see cref="CapacityType"/>.
        /// </summary>
        public CapacityType CapacityType { get; set; }

        /// <summary>
        /// The <see cref="DeliveryCapacity"/>.
        /// </summary>
        public DeliveryCapacity DeliveryCapacity { get; set; }

        public string Name
        {
            get { return CapacityType.CAT_Name; }
        }

        public int? Quantity
        {
            get
            {
                // Returns null both when there is no record and when the record is flagged for
                // deletion, so a flagged record reads as empty even though its quantity is still
                // stored.
                return ((DeliveryCapacity == null || DeliveryCapacity.Delete) == true) ? null : (int?)DeliveryCapacity.DCA_Quantity;
            }
            set
            {
                if (value != null)
                {
                    if (DeliveryCapacity == null)
                    {
                        // A record is created only on the first non-null set; it gets the
                        // delivery's OFF_Id and this type's id, the same id the constructor
                        // matches on.
                        DeliveryCapacity = _deliveryCapacityFactory.Create(_delivery);
                        DeliveryCapacity.OFF_Id = _delivery.OFF_Id;
                        DeliveryCapacity.DCA_CAT_Id = CapacityType.CAT_Id;
                        _delivery.DeliveryCapacities.Add(DeliveryCapacity, false);
                    }
                    else
                    {
                        // Clearing the flag reuses the record, so setting null and then 5 brings
                        // back the same record with quantity 5 rather than adding a second record
                        // for this type.
                        DeliveryCapacity.Delete = false;
                    }

                    DeliveryCapacity.DCA_Quantity = (int)value;
                }
                else
                {
                    if (DeliveryCapacity != null)
                    {
                        // A null set with no record changes nothing here, but the change flags
                        // below are still raised.
                        DeliveryCapacity.Delete = true;
                    }
                }

                // These flags are set on every call, including calls that changed nothing.
                if (_delivery != null)
                {
                    _delivery.DataChanged = true;
                    _delivery.WeightDataChanged = true;
                    _delivery.PriceDataChanged = true;
                }
            }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Create a <see cref="CapacityTypeWrapper"/>
        /// </summary>
        /// <param name="deliveryCapacityFactory">See <see cref="_deliveryCapacityFactory"/>.</param>
        /// <param name="delivery">See <see cref="_delivery"/>.</param>
        /// <param name="cat">See <see cref="CapacityType"/>.</param>
        public CapacityTypeWrapper(IDeliveryCapacityFactory deliveryCapacityFactory, Delivery delivery, CapacityType cat)
        {
            _deliveryCapacityFactory = deliveryCapacityFactory;

            _delivery = delivery;

            CapacityType = cat;

            // The first record whose type id matches wins and the scan stops; with no match
            // DeliveryCapacity stays null until Quantity is given a value.
            foreach (DeliveryCapacity delivcap in _delivery.DeliveryCapacities)
            {
                if (delivcap.DCA_CAT_Id == cat.CAT_Id)
                {
                    DeliveryCapacity = delivcap;
                    return;
                }
            }

        }
        #endregion
    }
}
