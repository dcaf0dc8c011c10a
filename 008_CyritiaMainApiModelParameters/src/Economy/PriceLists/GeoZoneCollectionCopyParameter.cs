/*
 * Carries GZC_Id beside SEL_Id_To, plus OFF_Id and ParentId_Transport; all are plain integers that
 * default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCollectionCopyParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id { get; set; }
        public int SEL_Id_To { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
