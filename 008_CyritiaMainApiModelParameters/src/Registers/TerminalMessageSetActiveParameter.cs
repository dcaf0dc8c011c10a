/*
 * Holds OFF_Id, TME_Id and a TME_Active flag defaulting to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class TerminalMessageSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int TME_Id { get; set; }
        public bool TME_Active { get; set; }
    }
}
