/*
 * Plain parameter holder: an OFF_Id and two optional, nullable lists, GZC_Ids and GZO_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetGeoZonesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? GZC_Ids { get; set; }
        public List<int>? GZO_Ids { get; set; }
    }
}
