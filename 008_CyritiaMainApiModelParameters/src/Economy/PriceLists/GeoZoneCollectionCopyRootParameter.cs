/*
 * Pairs SEL_Id_From with SEL_Id_To beside OFF_Id and ParentId_Transport; every property is an
 * integer that defaults to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionCopyRootParameter
    {
        public int OFF_Id { get; set; }
        public int SEL_Id_From { get; set; }
        public int SEL_Id_To { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
