/*
 * Terminal side only: checks whether a delivery or a shipment belongs to a HUB id within an
 * office.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Web.Terminal
{
    public interface IShipment
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool CheckOwnershipDelivery(int OFF_Id, int HUB_Id, int DEL_Id);
        bool CheckOwnershipShipment(int OFF_Id, int HUB_Id, int SHI_Id);
    }
}
