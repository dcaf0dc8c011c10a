/*
 * Holds an OFF_Id, an RPS_Id and an Up flag, defaulting to 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ResourcePricingSettingChangeOrderParameter
    {
        public int OFF_Id { get; set; }

        public int RPS_Id { get; set; }

        public bool Up { get; set; }
    }
}
