/*
 * Holds OFF_Id, GZC_Id and ParentId_Transport as three settable ints, each zero when left unset,
 * with no matching logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionGetZonesForImportMatchingParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }

        public int ParentId_Transport { get; set; }
    }
}
