/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of GZC_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetGeoZoneCollectionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? GZC_Ids { get; set; }
    }
}
