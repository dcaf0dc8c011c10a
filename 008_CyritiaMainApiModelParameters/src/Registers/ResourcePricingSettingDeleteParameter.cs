/*
 * Carries an OFF_Id and an RPS_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ResourcePricingSettingDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int RPS_Id { get; set; }
    }
}
