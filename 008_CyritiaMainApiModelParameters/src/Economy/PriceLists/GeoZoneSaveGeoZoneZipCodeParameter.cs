/*
 * Holds integer ids plus two strings, ZipCode and GZZ_ZipCity; nothing here validates or
 * normalizes the strings, which stay null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneSaveGeoZoneZipCodeParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int GZO_GZC_Id { get; set; }
        public int GZZ_COU_Id { get; set; }
        public string ZipCode { get; set; }
        public string GZZ_ZipCity { get; set; }

        public int ParentId_Transport { get; set; }
    }
}
