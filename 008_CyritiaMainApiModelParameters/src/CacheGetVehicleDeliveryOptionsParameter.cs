/*
 * Carries three settable integer properties, OFF_Id, VHC_Id and VDO_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetVehicleDeliveryOptionsParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
        public int VDO_Id { get; set; }
    }
}
