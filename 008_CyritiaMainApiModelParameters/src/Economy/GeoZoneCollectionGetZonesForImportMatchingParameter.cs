/*
 * Pairs OFF_Id with GZC_Id; both are plain settable ints.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionGetZonesForImportMatchingParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
    }
}
