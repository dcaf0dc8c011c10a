/*
 * Holds an OFF_Id, a HUB_Id and an Up flag, all at their type defaults.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class HubChangeOrderParameter
    {
        public int OFF_Id { get; set; }

        public int HUB_Id { get; set; }

        public bool Up { get; set; }
    }
}
