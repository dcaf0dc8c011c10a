/*
 * Carries an OFF_Id together with an RPS_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class ResourcePricingSettingGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int RPS_Id { get; set; }
    }
}
