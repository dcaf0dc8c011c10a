/*
 * Creates an IResourceHelper for an OFF_Id and one owner: a generic target, a Shipment, a Damage,
 * a ShipmentExtraResource, a ResourceCreditingUnit or a context of ids. A bare null owner matches
 * several overloads and is ambiguous.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order
{
    public interface IResourceHelperFactory
    {
        IResourceHelper Create(int OFF_Id, ResourceHelper.IResourceHelperTarget resourceHelperTarget);
        IResourceHelper Create(int OFF_Id, Shipment shipment);
        IResourceHelper Create(int OFF_Id, Damage damage);
        IResourceHelper Create(int OFF_Id, ShipmentExtraResource shipmentExtraResource);
        IResourceHelper Create(int OFF_Id, ResourceCreditingUnit resourceCreditingUnit);
        IResourceHelper Create(int OFF_Id, IResourceHelperContext context);
    }
}
