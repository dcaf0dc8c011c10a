using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    /// <summary>
    /// One capacity of a vehicle (its own or its vehicle type's) with the quantity it holds.
    /// </summary>
    public class CapacityViewModel
    {
        public CapacityType CapacityType { get; }

        public decimal Quantity { get; }

        public CapacityViewModel(CapacityType capacityType, decimal quantity)
        {
            CapacityType = capacityType;
            Quantity = quantity;
        }
    }
}
