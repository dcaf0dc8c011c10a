/*
 * Pairs OFF_Id with GZO_Id in one settable parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
    }
}
