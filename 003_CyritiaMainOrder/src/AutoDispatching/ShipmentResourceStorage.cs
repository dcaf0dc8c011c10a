/*
 * Saves the resources of a delivery's active shipments and later puts them back on shipments that
 * have none set. StoreShipmentResources must run first: it replaces the saved data with one entry
 * per active shipment. RestoreShipmentResourcesForShipmentsWithoutResources then rebuilds the same
 * keys by walking the shipments in the same order. Matching depends on that order and on each
 * shipment keeping its from-address, because the key holds no shipment id.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using System.Collections.Generic;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class ShipmentResourceStorage
    {
        /// <summary>
        /// Keyed by the from-address identifier and the shipment's 1-based position among active
        /// shipments with that identifier; shipments from X, Y, X give X-1, Y-1, X-2.
        /// </summary>
        readonly Dictionary<string, ShipmentResourceStorageResource> _data = new();
        public class ShipmentResourceStorageResource
        {
            public int OFF_Id { get; set; }
            public int VHC_Id { get; set; }
            public int EMP_Id { get; set; }
            public int SCO_Id { get; set; }
            public int WSE_Id { get; set; }
            public int VHC_Id_Trailer { get; set; }
        }

        public void StoreShipmentResources(Delivery del)
        {
            _data.Clear();

            var addressCounts = new Dictionary<string, int>();

            foreach (var shipment in del.Shipments.ActiveItems)
            {
                var zipCode = shipment.AddressFrom.AddessIdentifier;

                if (!addressCounts.TryGetValue(zipCode, out var count))
                {
                    count = 0;
                    addressCounts[zipCode] = count;
                }

                addressCounts[zipCode] = ++count;

                var AddessIdentifier = zipCode + "-" + count.ToString();
                _data[AddessIdentifier] = new ShipmentResourceStorageResource { OFF_Id = shipment.SHI_OFF_Id_Resource, VHC_Id = shipment.SHI_VHC_Id, EMP_Id = shipment.SHI_EMP_Id, SCO_Id = shipment.SHI_SCO_Id, WSE_Id = shipment.SHI_WSE_Id, VHC_Id_Trailer = shipment.SHI_VHC_Id_Trailer };
            }
        }

        public void RestoreShipmentResourcesForShipmentsWithoutResources(Delivery del)
        {
            var addressCounts = new Dictionary<string, int>();

            foreach (var shipment in del.Shipments.ActiveItems)
            {
                var zipCode = shipment.AddressFrom.AddessIdentifier;

                if (!addressCounts.TryGetValue(zipCode, out var count))
                {
                    count = 0;
                }

                addressCounts[zipCode] = ++count;

                var AddessIdentifier = zipCode + "-" + count.ToString();

                // A shipment with any resource already set keeps it and is skipped, but it still
                // advances the counter, so each later shipment matches its own stored key.
                if (shipment.SHI_VHC_Id != 0 || shipment.SHI_EMP_Id != 0 || shipment.SHI_SCO_Id != 0 || shipment.SHI_WSE_Id != 0 || shipment.SHI_VHC_Id_Trailer != 0)
                {
                    continue;
                }

                if (_data.TryGetValue(AddessIdentifier, out var shipmentResourceStorageResource))
                {
                    // Sets the stored OFF_Id, EMP_Id, VHC_Id, SCO_Id and WSE_Id together with the
                    // NotAtAll mode, then sets the trailer with the same OFF_Id; a shipment with
                    // no stored entry is left unchanged.
                    shipment.SetResource(shipmentResourceStorageResource.OFF_Id, shipmentResourceStorageResource.EMP_Id, shipmentResourceStorageResource.VHC_Id, shipmentResourceStorageResource.SCO_Id, shipmentResourceStorageResource.WSE_Id, Shipment.UpdateAddServiceResourceModes.NotAtAll);
                    shipment.SetTrailer(shipmentResourceStorageResource.OFF_Id, shipmentResourceStorageResource.VHC_Id_Trailer);
                }
            }
        }
    }
}
