/*
 * Holds settable integers with a bool Up flag; an unassigned Up reads false and the integers read
 * 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public bool Up { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
