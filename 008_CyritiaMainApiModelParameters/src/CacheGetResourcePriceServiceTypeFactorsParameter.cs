/*
 * Carries three settable integer properties, OFF_Id, RPS_Id and RPF_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetResourcePriceServiceTypeFactorsParameter
    {
        public int OFF_Id { get; set; }
        public int RPS_Id { get; set; }
        public int RPF_Id { get; set; }
    }
}
