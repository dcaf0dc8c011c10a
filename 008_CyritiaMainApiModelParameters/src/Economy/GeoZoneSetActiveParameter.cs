/*
 * Carries OFF_Id, GZO_Id and a GZO_Active value that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public bool GZO_Active { get; set; }
    }
}
