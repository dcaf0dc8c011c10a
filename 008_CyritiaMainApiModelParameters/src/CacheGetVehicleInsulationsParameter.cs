/*
 * Carries two settable integer properties, OFF_Id and VIN_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetVehicleInsulationsParameter
    {
        public int OFF_Id { get; set; }
        public int VIN_Id { get; set; }
    }
}
