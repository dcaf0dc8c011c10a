/*
 * Brings the price zones of collection PZC_Id in line with the geo zone collection GZC_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class PriceZoneCollectionSyncGeoZonesParameter
    {
        public int OFF_Id { get; set; }
        public int PZC_Id { get; set; }
        public int GZC_Id { get; set; }
    }
}
