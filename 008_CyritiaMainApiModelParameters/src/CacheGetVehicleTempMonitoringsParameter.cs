/*
 * Carries two settable integer properties, OFF_Id and VTM_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetVehicleTempMonitoringsParameter
    {
        public int OFF_Id { get; set; }
        public int VTM_Id { get; set; }
    }
}
