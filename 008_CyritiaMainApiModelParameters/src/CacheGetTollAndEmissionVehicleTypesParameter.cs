/*
 * Carries two settable integer properties, OFF_Id and TEV_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetTollAndEmissionVehicleTypesParameter
    {
        public int OFF_Id { get; set; }
        public int TEV_Id { get; set; }
    }
}
