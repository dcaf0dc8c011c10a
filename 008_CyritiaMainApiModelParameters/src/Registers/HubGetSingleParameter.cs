/*
 * Carries an OFF_Id together with a HUB_Id, each 0 when not assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HubGetSingleParameter
    {
        public int OFF_Id { get; set; }

        public int HUB_Id { get; set; }
    }
}
