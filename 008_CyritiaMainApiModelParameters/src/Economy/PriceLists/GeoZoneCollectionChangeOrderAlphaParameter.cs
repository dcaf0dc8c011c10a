/*
 * Holds OFF_Id, ItemId and ParentId_Transport as settable integers; none is nullable, so an unset
 * one means 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int ItemId { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
