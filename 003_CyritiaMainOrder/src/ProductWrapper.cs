/*
 * Wraps one selectable product for a delivery and exposes its quantity as a nullable value.
 * Setting that value creates, revives or soft-deletes the matching DeliveryProduct in the
 * delivery's product list. The constructor links any existing row with the same product id; if
 * there is none, a row is created on the first non-null quantity. A null quantity marks the row
 * Delete instead of removing it, and the Quantity getter then reads such rows as absent.
 * ManualQuantity adds a hand-entered flag on top of Quantity, and all change notifications go
 * through ClientUtil.HandleOnPropertyChanged.
 */
using System.ComponentModel;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    public class ProductWrapper : INotifyPropertyChanged
    {
        protected readonly IDeliveryProductFactory _deliveryProductFactory;
        private readonly Delivery _delivery;
        /// <summary>
        /// Backing field for Mandatory, so the setter can skip the notification when the value is
        /// unchanged.
        /// </summary>
        private bool _mandatory;


        public Common.CacheItems.SelectableItems.Product Product { get; set; }
        public DeliveryProduct DeliveryProduct { get; set; }


        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string propertyName)
        {
            ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
        }

        public string Name
        {
            get
            {
                return Product.PRO_Name;
            }
        }

        /// <summary>
        /// Shows the quantity only when it was entered by hand. The setter writes Quantity and
        /// sets DPR_QuantityManualEdit when a value is given.
        /// </summary>
        public int? ManualQuantity
        {
            // Also returns null when Quantity itself is null. Example: a row with DPR_Quantity 3
            // and the flag false reads null here, while Quantity reads 3.
            get
            {
                if (DeliveryProduct?.DPR_QuantityManualEdit == true)
                {
                    return Quantity;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // Quantity is assigned first so that a non-null value has already created or
                // revived the DeliveryProduct before the flag is set on it. A null value clears
                // the flag through Quantity's null branch.
                Quantity = value;
                if (value != null)
                {
                    DeliveryProduct.DPR_QuantityManualEdit = true;
                }
                OnPropertyChanged("ManualQuantity");
            }
        }

        public int? Quantity
        {
            get
            {
                // A row marked Delete reads as no quantity, so soft-deleted products look unset.
                if (DeliveryProduct == null || DeliveryProduct.Delete)
                {
                    return null;
                }
                else
                {
                    return DeliveryProduct.DPR_Quantity;
                }
            }
            set
            {
                if (value != null)
                {
                    if (DeliveryProduct == null)
                    {
                        // On the first non-null quantity with no existing row, builds one bound to
                        // the delivery's OFF_Id and this product's id, then adds it to the
                        // delivery's list.
                        DeliveryProduct = _deliveryProductFactory.Create(_delivery, null);
                        DeliveryProduct.OFF_Id = _delivery.OFF_Id;
                        DeliveryProduct.DPR_PRO_Id = Product.PRO_Id;
                        _delivery.DeliveryProducts.Add(DeliveryProduct, false);
                    }
                    else
                    {
                        // Revives a previously deleted row; the Contains check keeps it from being
                        // added to the list twice.
                        DeliveryProduct.Delete = false;

                        if (!_delivery.DeliveryProducts.Contains(DeliveryProduct))
                        {
                            _delivery.DeliveryProducts.Add(DeliveryProduct, false);
                        }
                    }

                    DeliveryProduct.DPR_Quantity = value.Value;

                }
                else
                {
                    // Null keeps the row but marks it Delete, with quantity 0 and the manual flag
                    // cleared. With no row, only the notification follows.
                    if (DeliveryProduct != null)
                    {
                        DeliveryProduct.Delete = true;
                        DeliveryProduct.DPR_Quantity = 0;
                        DeliveryProduct.DPR_QuantityManualEdit = false;
                    }
                }

                // Raised on every set, even when nothing actually changed.
                OnPropertyChanged("Quantity");
            }
        }

        public bool Mandatory
        {
            get
            {
                return _mandatory;
            }
            set
            {
                if (value != _mandatory)
                {
                    _mandatory = value;
                    OnPropertyChanged("Mandatory");
                }
            }
        }

        public ProductWrapper(IDeliveryProductFactory deliveryProductFactory, Delivery delivery, Common.CacheItems.SelectableItems.Product pro)
        {
            _deliveryProductFactory = deliveryProductFactory;
            _delivery = delivery;
            Product = pro;

            // Takes the first row whose DPR_PRO_Id matches, including rows marked Delete; a later
            // non-null Quantity revives such a row.
            foreach (var item in _delivery.DeliveryProducts)
            {
                if (item.DPR_PRO_Id == pro.PRO_Id)
                {
                    DeliveryProduct = item;
                    break;
                }
            }
        }
    }
}
