/*
 * Holds three settable integers and no behaviour; any left unassigned reads as 0, not null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
