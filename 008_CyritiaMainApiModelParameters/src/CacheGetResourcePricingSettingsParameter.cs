/*
 * Carries two settable integer properties, OFF_Id and RPS_Id, with no behavior.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetResourcePricingSettingsParameter
    {
        public int OFF_Id { get; set; }
        public int RPS_Id { get; set; }
    }
}
