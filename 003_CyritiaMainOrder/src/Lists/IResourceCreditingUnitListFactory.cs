/*
 * Declares five Create overloads that build a ResourceCreditingUnitList for a Delivery, Shipment,
 * AddService, PriceItem or Address owner.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.Lists
{
    public interface IResourceCreditingUnitListFactory
    {
        ResourceCreditingUnitList Create(Delivery del);
        ResourceCreditingUnitList Create(Shipment shi);
        ResourceCreditingUnitList Create(AddService pas);
        ResourceCreditingUnitList Create(PriceItem pit);
        ResourceCreditingUnitList Create(Address adr);
    }
}
