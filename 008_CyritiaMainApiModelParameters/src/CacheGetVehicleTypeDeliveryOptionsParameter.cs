/*
 * Carries three settable integer properties, OFF_Id, VHT_Id and VTD_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetVehicleTypeDeliveryOptionsParameter
    {
        public int OFF_Id { get; set; }
        public int VHT_Id { get; set; }
        public int VTD_Id { get; set; }
    }
}
