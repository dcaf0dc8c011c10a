/*
 * Holds only OFF_Id, an integer that defaults to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class TerminalMessageGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
