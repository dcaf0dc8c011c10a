/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of ACD_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetActiveDevicesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ACD_Ids { get; set; }
    }
}
