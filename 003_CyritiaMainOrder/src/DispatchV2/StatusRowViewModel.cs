using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Order.DispatchV2.CacheData;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// One status row of a resource's shipment list: the row number and how many of the resource's
    /// shipments have a status on that row. The count is updated in place.
    /// </summary>
    public class StatusRowViewModel : ViewModelBase
    {
        private int _shipmentCount;

        public ResourceBaseViewModel Parent { get; }

        public int RowNumber { get; set; }

        public int ShipmentCount
        {
            get => _shipmentCount;
            set
            {
                if (_shipmentCount != value)
                {
                    _shipmentCount = value;
                    OnPropertyChanged(nameof(ShipmentCount));
                }
            }
        }

        public StatusRowViewModel(ResourceBaseViewModel parent)
        {
            Parent = parent;
        }
    }
}
