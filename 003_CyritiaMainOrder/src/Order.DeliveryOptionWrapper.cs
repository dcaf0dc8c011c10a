/*
 * Pairs one delivery option with the delivery's link record for it and exposes a Checked toggle
 * and a display name. The constructor finds the first link whose option id matches. Checking the
 * option creates a link through the factory when none exists, or revives links already in the
 * delivery's collection. Unchecking only sets the link's Delete flag. Every toggle raises the
 * delivery's data, price and auto-dispatch change flags.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// Provides wrapping of <see cref="DeliveryDeliveryOption"/> and <see cref="DeliveryOption"/>.
    /// </summary>
    public class DeliveryOptionWrapper
    {
        #region Protected Members

        /// <summary>
        /// See <see cref="IDeliveryDeliveryOptionFactory"/>.
        /// </summary>
        protected readonly IDeliveryDeliveryOptionFactory _deliveryDeliveryOptionFactory;

        /// <summary>
        /// The <see cref="Delivery"/>.
        /// </summary>
        private readonly Delivery _delivery;

        #endregion

        #region Public Members

        /// <summary>
        /// The <see cref="DeliveryOption"/>.
        /// </summary>
        public DeliveryOption DeliveryOption { get; set; }

        /// <summary>
        /// The <see cref="DeliveryDeliveryOption"/>.
        /// </summary>
        public DeliveryDeliveryOption DeliveryDeliveryOption { get; set; }

        public string Name
        {
            // Formats as the code in parentheses followed by the name, for example "(EXP)
            // Express".
            get { return "(" + DeliveryOption.DEO_Code + ") " + DeliveryOption.DEO_Name; }
        }

        public bool Checked
        {
            get 
            {
                // An option counts as checked only when its link exists and is not flagged for
                // deletion.
                if (DeliveryDeliveryOption == null || DeliveryDeliveryOption.Delete)
                    return false;
                else
                    return true;
            }
            set
            {
                if (value == true)
                {
                    // The collection scan below runs only when the link is missing or flagged; a
                    // live link goes to the else branch.
                    if (DeliveryDeliveryOption == null || DeliveryDeliveryOption.Delete)
                    {
                        if (DeliveryDeliveryOption == null)
                        {
                            DeliveryDeliveryOption = _deliveryDeliveryOptionFactory.Create(_delivery);
                            DeliveryDeliveryOption.OFF_Id = _delivery.OFF_Id;
                            DeliveryDeliveryOption.DDO_DEO_Id = DeliveryOption.DEO_Id;
                        }
                        bool assigned = false;

                        // The loop clears the flag on every link in the collection with this
                        // option id, not just the first one, and notes whether any matched.
                        foreach(DeliveryDeliveryOption ddo in _delivery.DeliveryOptions)
                        {
                            if (ddo.DDO_DEO_Id == DeliveryDeliveryOption.DDO_DEO_Id)
                            {
                                ddo.Delete = false;
                                assigned = true;
                            }
                        }
                        if (!assigned)
                        {
                            // The link is added only when no link for this option is already
                            // present, so checking an option never adds a second link for it.
                            _delivery.DeliveryOptions.Add(DeliveryDeliveryOption, false);
                        }
                    }
                    else
                    {
                        DeliveryDeliveryOption.Delete = false;
                    }
                }
                else
                {
                    if (DeliveryDeliveryOption != null)
                    {
                        // Unchecking with no link changes nothing except the flags below.
                        DeliveryDeliveryOption.Delete = true;
                    }
                }

                _delivery.DataChanged = true;
                _delivery.PriceDataChanged = true;
                _delivery.AutoDispatchDataChanged = true;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Create a <see cref="DeliveryOptionWrapper"/>.
        /// </summary>
        /// <param name="deliveryDeliveryOptionFactory">See <see cref="_deliveryDeliveryOptionFactory"/>.</param>
        /// <param name="delivery">See <see cref="_delivery"/>.</param>
        /// <param name="deo">See <see cref="DeliveryOption"/>.</param>
        public DeliveryOptionWrapper(
            IDeliveryDeliveryOptionFactory deliveryDeliveryOptionFactory,
            Delivery delivery,
            DeliveryOption deo)
        {

            _deliveryDeliveryOptionFactory = deliveryDeliveryOptionFactory;

            _delivery = delivery;

            DeliveryOption = deo;

            // The first link with a matching option id is kept; with no match
            // DeliveryDeliveryOption stays null and Checked reads false.
            foreach (DeliveryDeliveryOption deloption in _delivery.DeliveryOptions)
            {
                if (deloption.DDO_DEO_Id == deo.DEO_Id)
                {
                    DeliveryDeliveryOption = deloption;
                    return;
                }
            }

        }
        #endregion
    }
}
