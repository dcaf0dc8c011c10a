/*
 * Carries three settable integer properties, OFF_Id, FER_Id and FRR_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetFuelExtraRateRulesParameter
    {
        public int OFF_Id { get; set; }
        public int FER_Id { get; set; }
        public int FRR_Id { get; set; }
    }
}
