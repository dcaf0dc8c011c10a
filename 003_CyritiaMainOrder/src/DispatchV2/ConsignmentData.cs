/*
 * Holds one delivery with its shipments for display, and orders such records by the latest
 * delivery time of their final shipment. SortAndSetFirstandLastShipment sorts Shipments by
 * SHI_Order and then fills FirstShipment and LastShipment. ConsignmentComparer reads LastShipment,
 * so the sort-and-set step has to run before consignments are compared.
 */
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Order.DispatchV2.DatabaseData;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// Nullable.Compare ranks a null time before any value, so a consignment with no LastShipment,
    /// or none with a latest delivery time, sorts first.
    /// </summary>
    public class ConsignmentComparer : System.Collections.IComparer
    {
        public int Compare(object? x, object? y)
        {
            var cx = x as ConsignmentData;
            var cy = y as ConsignmentData;
            return Nullable.Compare<DateTime>(cx.LastShipment?.SHI_LatestDeliveryDateTime, cy.LastShipment?.SHI_LatestDeliveryDateTime);
        }
    }

    public class ConsignmentData : ViewModelBase
    {
        public DeliveryViewModel ?Delivery { get; set; }
        public List<ShipmentViewModel> Shipments { get; set; } = new List<ShipmentViewModel>();

        private ShipmentViewModel? _firstShipment;
        public ShipmentViewModel ?FirstShipment 
        {
            get => _firstShipment;
            // Change notification fires only when a different reference is assigned, so setting
            // the same shipment again raises no event.
            set
            {
                if (_firstShipment != value)
                {
                    _firstShipment = value;
                    OnPropertyChanged();
                }
            }
        }

        private ShipmentViewModel? _lastShipment;
        public ShipmentViewModel ?LastShipment
        {
            get => _lastShipment;
            set
            {
                if (_lastShipment != value)
                {
                    _lastShipment = value;
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Shipments must hold at least one entry, or indexing throws. With SHI_Order values 3, 1,
        /// 2, the sort gives 1, 2, 3; the 1 becomes FirstShipment and the 3 becomes LastShipment.
        /// </summary>
        public void SortAndSetFirstandLastShipment()
        {
            Shipments.Sort((a, b) => a.SHI_Order.CompareTo(b.SHI_Order));
            FirstShipment = Shipments[0];
            LastShipment = Shipments[Shipments.Count - 1];
        }
    }
}
