/*
 * Holds OFF_Id and a falling flag, which defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class TerminalMessageChangeOrderAlphaParameter
    {
        public int OFF_Id { get; set; }
        public bool falling { get; set; }
    }
}
