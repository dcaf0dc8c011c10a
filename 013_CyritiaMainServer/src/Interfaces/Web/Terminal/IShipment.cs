
/*
 * Declares delivery and shipment ownership checks against a HUB_Id under OFF_Id.
 */
namespace Cyritia.Main.Server.Interfaces.Web.Terminal
{
    public interface IShipment : ISoaService
    {
        bool CheckOwnershipDelivery(int OFF_Id, int HUB_Id, int DEL_Id);
        bool CheckOwnershipShipment(int OFF_Id, int HUB_Id, int SHI_Id);
    }
}
