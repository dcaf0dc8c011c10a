/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of CEG_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetCurrencyExtraGroupsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? CEG_Ids { get; set; }
    }
}
