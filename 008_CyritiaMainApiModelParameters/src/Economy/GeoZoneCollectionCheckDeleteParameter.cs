/*
 * Pairs OFF_Id with GZC_Id; both ints stay zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
    }
}
