/*
 * Holds an OFF_Id, an RPS_Id and an RPS_Active flag; left unset, they read 0, 0 and false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ResourcePricingSettingSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int RPS_Id { get; set; }

        public bool RPS_Active { get; set; }
    }
}
