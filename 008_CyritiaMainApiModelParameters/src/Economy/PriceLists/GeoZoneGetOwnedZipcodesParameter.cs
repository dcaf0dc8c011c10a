/*
 * Holds three settable integers with no behaviour; unassigned values read as 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneGetOwnedZipcodesParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
