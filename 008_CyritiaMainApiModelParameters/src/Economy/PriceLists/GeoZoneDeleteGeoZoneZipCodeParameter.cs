/*
 * Holds OFF_Id, GZZ_Id and ParentId_Transport as settable integers; an unset one reads 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneDeleteGeoZoneZipCodeParameter
    {
        public int OFF_Id { get; set; }
        public int GZZ_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
