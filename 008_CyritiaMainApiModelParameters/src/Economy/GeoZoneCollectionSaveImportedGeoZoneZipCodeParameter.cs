/*
 * Carries OFF_Id, GZO_Id, GZC_Id and COU_Id, plus zipCode and zipCity strings that both stay null
 * unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class GeoZoneCollectionSaveImportedGeoZoneZipCodeParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int GZC_Id { get; set; }
        public int COU_Id { get; set; }
        public string zipCode { get; set; }
        public string zipCity { get; set; }
    }
}
