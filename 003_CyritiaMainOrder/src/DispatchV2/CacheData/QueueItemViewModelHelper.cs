/*
 * Builds the text key that identifies a queue group within an office, using the office's grouping
 * flags read from the cache.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class QueueItemViewModelHelper
    {
        protected readonly ICache _cache;
        public string GetKey(VehicleDriverResourceBaseViewModel resource)
        {
            // A null queue zone becomes 0 here; the other overload also turns null into 0, so both
            // give the same key.
            return GetKey(resource.OFF_Id, resource.VHT_Id, resource.REG_Id, resource.QueueGZO_Id ?? 0);
        }
        public string GetKey(int OFF_Id, int? VHT_Id, int? REG_Id, int? GZO_Id)
        {
            var o = _cache.Offices.GetSingle(OFF_Id);

            // The office id always comes first. It is followed by region, vehicle type and zone
            // for each grouping the office enables, with null written as 0 and the parts joined by
            // "-". E.g. office 7 grouping by region and zone, region 3, no zone gives "7-3-0";
            // with no grouping flags the key is just "7".
            List<int> elements = new List<int> { OFF_Id };

            if (o.OFF_GroupQueueByRegion)
            {
                elements.Add(REG_Id ?? 0);
            }

            if (o.OFF_GroupQueueByVehicleType)
            {
                elements.Add(VHT_Id ?? 0);
            }

            if (o.OFF_GroupQueueByZone)
            {
                elements.Add(GZO_Id ?? 0);
            }

            return String.Join("-", elements);
        }

        public QueueItemViewModelHelper(ICache cache)
        {
            _cache = cache;
        }
    }
}
