/*
 * Carries an int OFF_Id plus two lists, GZO_Ids and PZG_Ids, either possibly null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceZoneGeoZonesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? GZO_Ids { get; set; }
        public List<int>? PZG_Ids { get; set; }
    }
}
