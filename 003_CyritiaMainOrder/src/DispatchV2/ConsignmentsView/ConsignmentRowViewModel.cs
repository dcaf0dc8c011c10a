using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Order.DispatchV2.DatabaseData;

namespace Cyritia.Main.Order.DispatchV2.ConsignmentsView
{
    /// <summary>
    /// A row of the consignment list: one consignment delivery, which stands for its first
    /// shipment when a row is picked.
    /// </summary>
    public class ConsignmentRowViewModel : ViewModelBase
    {
        public DeliveryViewModel Delivery { get; }

        public ConsignmentRowViewModel(DeliveryViewModel delivery)
        {
            Delivery = delivery;
        }
    }
}
