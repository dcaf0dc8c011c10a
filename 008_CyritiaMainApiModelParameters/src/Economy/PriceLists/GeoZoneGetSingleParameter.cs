/*
 * Holds OFF_Id, GZO_Id and ParentId_Transport as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
