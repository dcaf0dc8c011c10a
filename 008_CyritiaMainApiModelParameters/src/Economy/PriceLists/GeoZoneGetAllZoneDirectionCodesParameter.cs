/*
 * Holds only two settable integers, OFF_Id and ParentId_Transport, with no logic.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneGetAllZoneDirectionCodesParameter
    {
        public int OFF_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
