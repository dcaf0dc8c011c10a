/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CCS_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetConsignmentCostSplitsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CCS_Ids { get; set; }
    }
}
