/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CAC_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCommissionAccountingTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CAC_Ids { get; set; }
    }
}
