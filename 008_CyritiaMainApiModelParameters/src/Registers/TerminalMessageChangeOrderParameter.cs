/*
 * Holds OFF_Id, TME_Id and an Up flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class TerminalMessageChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int TME_Id { get; set; }
        public bool Up { get; set; }
    }
}
