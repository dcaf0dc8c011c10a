/*
 * Bundles OFF_Id, GZC_Id and an Up flag into one parameter object.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public bool Up { get; set; }
    }
}
