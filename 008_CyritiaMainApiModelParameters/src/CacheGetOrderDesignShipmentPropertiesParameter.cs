/*
 * Carries only one int, DSP_Id, which stays zero unless it is set.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetOrderDesignShipmentPropertiesParameter
    {
        public int DSP_Id { get; set; }
    }
}
