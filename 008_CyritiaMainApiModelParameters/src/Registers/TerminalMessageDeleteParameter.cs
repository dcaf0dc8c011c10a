/*
 * Has the same two integers, OFF_Id and TME_Id, as TerminalMessageCheckDeleteParameter.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class TerminalMessageDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TME_Id { get; set; }
    }
}
