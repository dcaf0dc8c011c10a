/*
 * Holds OFF_Id, GZC_Id and ParentId_Transport as plain integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
