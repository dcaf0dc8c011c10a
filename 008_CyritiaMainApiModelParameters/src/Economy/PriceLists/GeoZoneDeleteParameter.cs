/*
 * Holds three settable non-nullable integers; an unassigned one reads 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
