/*
 * Pairs OFF_Id with GZC_Id in a plain settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
    }
}
