/*
 * Carries three settable integer properties: OFF_Id, VHC_Id and VCA_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetVehicleCapacitiesParameter
    {
        public int OFF_Id { get; set; }
        public int VHC_Id { get; set; }
        public int VCA_Id { get; set; }
    }
}
