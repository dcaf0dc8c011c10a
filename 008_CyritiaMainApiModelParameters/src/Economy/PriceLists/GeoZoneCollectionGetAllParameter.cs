/*
 * Holds OFF_Id, SEL_Id and ParentId_Transport as plain integers; an unset value is 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionGetAllParameter
    {
        public int OFF_Id { get; set; }
        public int SEL_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
