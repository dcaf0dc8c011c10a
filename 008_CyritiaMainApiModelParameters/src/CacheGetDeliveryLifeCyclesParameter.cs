/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DLC_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDeliveryLifeCyclesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DLC_Ids { get; set; }
    }
}
