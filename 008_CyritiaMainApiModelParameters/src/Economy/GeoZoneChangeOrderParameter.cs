/*
 * Bundles OFF_Id, GZO_Id and an Up flag into one parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public bool Up { get; set; }
    }
}
