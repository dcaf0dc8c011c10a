/*
 * Holds OFF_Id, GZO_Id, GZC_Id and ParentId_Transport ints plus a GZO_Name string; unset ids read
 * zero and an unset name is null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionSaveGeoZoneForImportParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int GZC_Id { get; set; }
        public string GZO_Name { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
