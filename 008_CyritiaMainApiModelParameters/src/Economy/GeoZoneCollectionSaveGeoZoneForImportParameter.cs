/*
 * Carries OFF_Id, GZO_Id, GZC_Id and a GZO_Name string, which stays null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionSaveGeoZoneForImportParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int GZC_Id { get; set; }
        public string GZO_Name { get; set; }
    }
}
