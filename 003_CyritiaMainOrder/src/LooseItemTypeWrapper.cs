/*
 * Pairs one loose item type with the delivery's matching balance record, which holds both a
 * starting and an ending quantity, and exposes each quantity as a nullable property. The
 * constructor links the first record whose type id matches. Setting either quantity creates a
 * record through the factory, or clears an existing record's Delete flag. Because both quantities
 * share one record, clearing one quantity flags the record for deletion only when the other
 * quantity is already null. Each set raises the delivery's data change flag only.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    /// <summary>
    /// Provides wrapping of <see cref="DeliveryLooseItemBalance"/> and <see cref="LooseItemType"/>.
    /// </summary>
    public class LooseItemTypeWrapper
    {
        #region Protected Members

        /// <summary>
        /// See <see cref="Cyritia.Main.Order.Data.IDeliveryLooseItemBalanceFactory"/>.
        /// </summary>
        protected readonly IDeliveryLooseItemBalanceFactory _deliveryLooseItemBalanceFactory;

        /// <summary>
        /// The <see cref="Delivery"/>.
        /// </summary>
        private readonly Delivery _delivery;

        #endregion

        #region Public Members

        /// <summary>
        /// The <see cref="LooseItemType"/>.
        /// </summary>
        public LooseItemType LooseItemType { get; set; }

        /// <summary>
        /// The <see cref="DeliveryLooseItemBalance"/>.
        /// </summary>
        public DeliveryLooseItemBalance DeliveryLooseItemBalance { get; set; }
        #endregion

        #region Constructor

        /// <summary>
        /// Create a <see cref="LooseItemTypeWrapper"/>
        /// </summary>
        /// <param name="deliveryLooseItemBalanceFactory">See <see cref="_deliveryLooseItemBalanceFactory"/>.</param>
        /// <param name="delivery">See <see cref="_delivery"/>.</param>
        /// <param name="lit">See <see cref="LooseItemType"/>.</param>
        public LooseItemTypeWrapper(IDeliveryLooseItemBalanceFactory deliveryLooseItemBalanceFactory, Delivery delivery, LooseItemType lit)
        {
            _deliveryLooseItemBalanceFactory = deliveryLooseItemBalanceFactory;

            _delivery = delivery;

            LooseItemType = lit;

            // The first matching record is kept and the scan returns; with no match
            // DeliveryLooseItemBalance stays null until one of the quantities is set.
            foreach (DeliveryLooseItemBalance delivlb in _delivery.DeliveryLooseItemBalances)
            {
                if (delivlb.DLB_LIT_Id == lit.LIT_Id)
                {
                    DeliveryLooseItemBalance = delivlb;
                    return;
                }
            }

        }

        public string Name
        {
            get { return LooseItemType.LIT_Name; }
        }

        public int? StartingQuantity
        {
            get
            {
                // A flagged record reads as null for both quantities, even though its stored
                // values are kept.
                return ((DeliveryLooseItemBalance == null || DeliveryLooseItemBalance.Delete) == true) ? null :DeliveryLooseItemBalance.DLB_StartingQuantity;
            }
            set
            {
                if (value != null)
                {
                    if (DeliveryLooseItemBalance == null)
                    {
                        // The new record gets the delivery's OFF_Id and this type's id, the id the
                        // constructor matches on, and is added to the delivery's collection.
                        DeliveryLooseItemBalance = _deliveryLooseItemBalanceFactory.Create(_delivery);
                        DeliveryLooseItemBalance.OFF_Id = _delivery.OFF_Id;
                        DeliveryLooseItemBalance.DLB_LIT_Id = LooseItemType.LIT_Id;
                        _delivery.DeliveryLooseItemBalances.Add(DeliveryLooseItemBalance, false);
                    }
                    else
                    {
                        // Reviving keeps whatever the record still holds. For example, with start
                        // null and end 7, setting end to null flags the record while end stays 7;
                        // setting start to 3 then clears the flag, and EndingQuantity reads 7
                        // again.
                        DeliveryLooseItemBalance.Delete = false;
                    }

                    DeliveryLooseItemBalance.DLB_StartingQuantity = (int)value;
                }
                else
                {
                    if (DeliveryLooseItemBalance != null)
                    {
                        // If there is no ending quantity then we can delete this record.
                        // Otherwise, we'll just remove the starting quantity
                        if (DeliveryLooseItemBalance.DLB_EndingQuantity == null)
                        {
                            // For example, with start 10 and end null, clearing start flags the
                            // whole record.
                            DeliveryLooseItemBalance.Delete = true;
                        }
                        else
                        {
                            // For example, with start 10 and end 4, clearing start keeps the
                            // record with only the end value 4.
                            DeliveryLooseItemBalance.DLB_StartingQuantity = null;
                        }
                    }
                }

                // Unlike capacities, only DataChanged is raised here.
                if (_delivery != null)
                {
                    _delivery.DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Mirrors StartingQuantity, with the roles of the two quantities swapped.
        /// </summary>
        public int? EndingQuantity
        {
            get
            {
                return ((DeliveryLooseItemBalance == null || DeliveryLooseItemBalance.Delete) == true) ? null : DeliveryLooseItemBalance.DLB_EndingQuantity;
            }
            set
            {
                if (value != null)
                {
                    if (DeliveryLooseItemBalance == null)
                    {
                        DeliveryLooseItemBalance = _deliveryLooseItemBalanceFactory.Create(_delivery);
                        DeliveryLooseItemBalance.OFF_Id = _delivery.OFF_Id;
                        DeliveryLooseItemBalance.DLB_LIT_Id = LooseItemType.LIT_Id;
                        // Either setter may be the one that creates the record, so the other
                        // quantity starts out unset on a new record.
                        _delivery.DeliveryLooseItemBalances.Add(DeliveryLooseItemBalance, false);
                    }
                    else
                    {
                        DeliveryLooseItemBalance.Delete = false;
                    }

                    DeliveryLooseItemBalance.DLB_EndingQuantity = (int)value;
                }
                else
                {
                    if (DeliveryLooseItemBalance != null)
                    {
                        // If there is no starting quantity then we can delete this record
                        // Otherwise we'll just remove the ending quantity.
                        if (DeliveryLooseItemBalance.DLB_StartingQuantity == null)
                        {
                            DeliveryLooseItemBalance.Delete = true;
                        }
                        else
                        {
                            // The record stays live because the starting quantity still holds a
                            // value.
                            DeliveryLooseItemBalance.DLB_EndingQuantity = null;
                        }
                    }
                }
                if (_delivery != null)
                {
                    _delivery.DataChanged = true;
                }
            }
        }
        #endregion
    }
}
