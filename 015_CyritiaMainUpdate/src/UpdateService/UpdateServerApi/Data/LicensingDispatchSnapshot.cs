/*
 * Holds a set of dispatch shipment rows together with the time the set was created.
 */
namespace Cyritia.Main.Update.UpdateService.UpdateServerApi.Data
{
    public class LicensingDispatchSnapshot
    {
        public System.DateTime CreateDate { get; set; }
        public LicensingDispatchSnapshotShipment[] Shipments { get; set; }
    }
}
