/*
 * Carries three settable integer properties, OFF_Id, VHT_Id and VTC_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetVehicleTypeCapacitiesParameter
    {
        public int OFF_Id { get; set; }
        public int VHT_Id { get; set; }
        public int VTC_Id { get; set; }
    }
}
