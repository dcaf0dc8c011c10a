/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of ACT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAddressChainTimeSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ACT_Ids { get; set; }
    }
}
