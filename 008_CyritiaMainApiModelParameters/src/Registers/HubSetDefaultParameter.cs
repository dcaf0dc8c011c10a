/*
 * Carries an OFF_Id and a HUB_Id, both of which read 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HubSetDefaultParameter
    {
        public int OFF_Id { get; set; }

        public int HUB_Id { get; set; }
    }
}
