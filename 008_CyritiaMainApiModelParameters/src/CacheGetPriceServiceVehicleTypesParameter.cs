/*
 * Carries three settable integer properties, OFF_Id, PST_Id and PSV_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetPriceServiceVehicleTypesParameter
    {
        public int OFF_Id { get; set; }
        public int PST_Id { get; set; }
        public int PSV_Id { get; set; }
    }
}
