/*
 * Holds three settable integers with no logic; any property left unassigned reads as 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
