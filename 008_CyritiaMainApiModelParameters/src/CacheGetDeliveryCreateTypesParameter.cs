/*
 * Plain parameter holder: an OFF_Id plus an optional, nullable list of DCT_Ids.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDeliveryCreateTypesParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DCT_Ids { get; set; }
    }
}
