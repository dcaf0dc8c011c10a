/*
 * Pairs GZC_Id_Move with GZC_Id_Target alongside OFF_Id and ParentId_Transport; all are
 * non-nullable integers that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionChangeOrderDragParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id_Move { get; set; }
        public int GZC_Id_Target { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
