/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of ARG_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAccountsReceivableGroupsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ARG_Ids { get; set; }
    }
}
