/*
 * Carries GZO_Id with GZC_Id_To, plus OFF_Id and ParentId_Transport; all integers default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCopyParameter
    {
        public int OFF_Id { get; set; }
        public int GZO_Id { get; set; }
        public int GZC_Id_To { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
