/*
 * Holds four settable integers, pairing GZO_Id_Move with GZO_Id_Target; none is nullable, so an
 * unassigned value reads as 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneChangeOrderDragParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id_Move { get; set; }
        public int GZO_Id_Target { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
