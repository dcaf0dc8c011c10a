/*
 * Carries OFF_Id, GZC_Id and a GZC_Active value that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public bool GZC_Active { get; set; }
    }
}
