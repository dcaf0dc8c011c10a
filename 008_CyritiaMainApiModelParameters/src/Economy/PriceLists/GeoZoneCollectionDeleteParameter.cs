/*
 * Holds three settable integers and no behaviour; an unset property reads 0 rather than null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
