/*
 * Holds settable integers plus a GZC_Name string; the string is null until assigned, while the
 * integers start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionSaveParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public int SEL_Id { get; set; }
        public string GZC_Name { get; set; }

        public int ParentId_Transport { get; set; }
    }
}
