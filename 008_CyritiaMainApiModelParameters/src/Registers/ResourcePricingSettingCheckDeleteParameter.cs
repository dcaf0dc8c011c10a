/*
 * Holds an OFF_Id and an RPS_Id, both of which read 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ResourcePricingSettingCheckDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int RPS_Id { get; set; }
    }
}
