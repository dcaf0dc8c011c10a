/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CCP_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomerCostPoolsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CCP_Ids { get; set; }
    }
}
