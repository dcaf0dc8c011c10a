/*
 * Carries three settable integer properties, OFF_Id, DSI_Id and DVN_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetDeliveryValidNextsParameter
    {
        public int OFF_Id { get; set; }
        public int DSI_Id { get; set; }
        public int DVN_Id { get; set; }
    }
}
