/*
 * Holds an OFF_Id, a HUB_Id and a HUB_Active flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HubSetActiveParameter
    {
        public int OFF_Id { get; set; }

        public int HUB_Id { get; set; }

        public bool HUB_Active { get; set; }
    }
}
