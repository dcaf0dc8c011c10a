/*
 * Pairs GZC_Id_From with GZC_Id_To beside OFF_Id and ParentId_Transport; all are non-nullable
 * integers that read 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.PriceLists
{
    public class GeoZoneCopyRootParameter
    {
        public int OFF_Id { get; set; }
        public int GZC_Id_From { get; set; }
        public int GZC_Id_To { get; set; }
        public int ParentId_Transport { get; set; }
    }
}
