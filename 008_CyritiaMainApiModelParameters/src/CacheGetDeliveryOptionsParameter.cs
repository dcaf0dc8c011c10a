/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DEO_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDeliveryOptionsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DEO_Ids { get; set; }
    }
}
