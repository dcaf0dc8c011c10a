/*
 * Groups a list of ResourcePricingCreditUnitKey, a list of Delivery and a TotalUnitsRemaining
 * count. The constructor makes both lists empty rather than null, and the count starts at 0.
 */
using Cyritia.Main.Model.Specialized;
using System.Collections.Generic;

namespace Cyritia.Main.Model.Order
{
    public class ResourceCreditingCalculatorUnitsAndDeliveries : ModelBase
    {
        public List<ResourcePricingCreditUnitKey> ResourcePricingCreditUnitKeys { get; set; }
        public List<Delivery> Deliveries { get; set; }

        public int TotalUnitsRemaining { get; set; }

        public ResourceCreditingCalculatorUnitsAndDeliveries()
        {
            this.ResourcePricingCreditUnitKeys = new List<ResourcePricingCreditUnitKey>();
            this.Deliveries = new List<Delivery>();
        }
    }
}
