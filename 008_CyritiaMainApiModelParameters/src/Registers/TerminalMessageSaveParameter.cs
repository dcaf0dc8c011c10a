/*
 * Wraps one TerminalMessage model in mod, null until assigned, and has no OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers
{
    public class TerminalMessageSaveParameter
    {
        public Cyritia.Main.Model.TerminalMessage mod { get; set; }
    }
}
