/*
 * Remembers manual sharing and resource values per shipment type so they can be reapplied later.
 * Shipment-level data is keyed by ShipmentTypeForCache. Per-status resource data is keyed by that
 * value plus "-" plus the status id. The store methods copy values from a shipment into existing
 * or new entries, and the get methods return the stored instance or null. Because returned objects
 * are the cached instances, a later store for the same key changes objects already handed out.
 * Clear empties both maps.
 */
using Cyritia.Main.Order.Data;

namespace Cyritia.Main.Order.ResourceCrediting
{
    public class ManualInputCache
    {
        readonly Dictionary<string, Resource> _statusResources = new();
        readonly Dictionary<string, ShipmentData> _shipmentData = new();

        public void Clear()
        {
            _statusResources.Clear();
            _shipmentData.Clear();
        }

        public void StoreShipmentSharing(Shipment shi)
        {
            var key = shi.ShipmentTypeForCache;
            ShipmentData data;

            // An existing entry is updated in place rather than replaced, so earlier references
            // returned by GetShipmentSharing see the new values.
            if (_shipmentData.TryGetValue(key, out ShipmentData? foundData))
            {
                data = foundData;
            }
            else
            {
                data = new ShipmentData();
                _shipmentData[key] = data;
            }
            data.SharingFactor = shi.SHI_SharingFactor;
            data.ManualEdit = shi.SHI_SharingFactorManualEdit;
            data.ManualPrice = shi.SHI_ManualPrice;
        }

        public ShipmentData? GetShipmentSharing(Shipment shi)
        {
            var key = shi.ShipmentTypeForCache;
            if (_shipmentData.TryGetValue(key, out ShipmentData? data))
            {
                return data;
            }
            return null;
        }

        public void StoreStatusSharingAndResources(Shipment shi)
        {
            Resource resource;

            // Example: type key K and status 3 give the key "K-3". Several units with the same
            // status in one shipment overwrite the same entry, so the last one wins.
            foreach (var rcu in shi.ResourceCreditingUnits)
            {
                string key = shi.ShipmentTypeForCache + "-" + rcu.RCU_STS_Id.ToString();
                if (_statusResources.TryGetValue(key, out Resource? foundResource))
                {
                    resource = foundResource;
                }
                else
                {
                    resource = new Resource();
                    _statusResources[key] = resource;
                }
                resource.CreditPart = rcu.RCU_CreditPart;
                resource.ManualEditResource = rcu.RCU_ManualEditResource;
                resource.ManualEditCreditPart = rcu.RCU_ManualEditCreditPart;
                resource.OFF_Id = rcu.RCU_OFF_Id_Resource;
                resource.EMP_Id = rcu.RCU_EMP_Id;
                resource.WSE_Id = rcu.RCU_WSE_Id;
                resource.SCO_Id = rcu.RCU_SCO_Id;
            }
        }

        public Resource? GetStatusSharingAndResource(Shipment shi, int STS_Id)
        {
            // Must build the key exactly as StoreStatusSharingAndResources does, or lookups return
            // null.
            string key = shi.ShipmentTypeForCache + "-" + STS_Id.ToString();
            if (_statusResources.TryGetValue(key, out Resource? data))
            {
                return data;
            }
            return null;
        }

        /// <summary>
        /// Values copied from one crediting unit; OFF_Id comes from RCU_OFF_Id_Resource, not from
        /// the unit's own office.
        /// </summary>
        public class Resource
        {
            public decimal CreditPart;
            public bool ManualEditResource;
            public bool ManualEditCreditPart;
            public int OFF_Id;
            public int WSE_Id;
            public int EMP_Id;
            public int SCO_Id;
        }

        public class ShipmentData
        {
            public bool ManualEdit;
            public decimal SharingFactor;
            /// <summary>
            /// Nullable so a shipment without a manual price is stored as null.
            /// </summary>
            public decimal? ManualPrice;
        }
    }
}
