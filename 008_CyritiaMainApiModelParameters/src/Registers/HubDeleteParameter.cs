/*
 * Carries an OFF_Id and a HUB_Id pair; each defaults to 0 when unassigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HubDeleteParameter
    {
        public int OFF_Id { get; set; }

        public int HUB_Id { get; set; }
    }
}
