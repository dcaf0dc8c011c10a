/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CAT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCapacityTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CAT_Ids { get; set; }
    }
}
