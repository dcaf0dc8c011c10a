/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CUC_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomerCategoriesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CUC_Ids { get; set; }
    }
}
