/*
 * Plain parameter holder: an OFF_Id and two optional, nullable id lists, DLC_Ids and DSI_Ids,
 * which can be set independently.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDeliveryStatusInformationsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? DLC_Ids { get; set; }
        public List<int>? DSI_Ids { get; set; }
    }
}
