/*
 * Holds five int ids, OFF_Id, GZO_Id, GZC_Id, COU_Id and ParentId_Transport, plus zipCode and
 * zipCity strings.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionSaveImportedGeoZoneZipCodeParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int GZC_Id { get; set; }
        public int COU_Id { get; set; }
        /// <summary>
        /// Kept as text rather than a number, so any leading zeros or letters in the code are
        /// preserved.
        /// </summary>
        public string zipCode { get; set; }
        public string zipCity { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
