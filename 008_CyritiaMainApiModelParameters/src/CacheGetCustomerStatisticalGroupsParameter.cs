/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CSG_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCustomerStatisticalGroupsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CSG_Ids { get; set; }
    }
}
