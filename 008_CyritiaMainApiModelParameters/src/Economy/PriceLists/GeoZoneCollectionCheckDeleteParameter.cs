/*
 * Holds three settable non-nullable integers with no logic; any left unassigned reads as 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
