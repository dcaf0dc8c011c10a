/*
 * Holds three settable integers and no logic; unset properties read as 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
