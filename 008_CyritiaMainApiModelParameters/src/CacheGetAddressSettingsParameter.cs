/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of ADS_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetAddressSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ADS_Ids { get; set; }
    }
}
