/*
 * Carries an int OFF_Id plus a ROB_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetReportObjectsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ROB_Ids { get; set; }
    }
}
