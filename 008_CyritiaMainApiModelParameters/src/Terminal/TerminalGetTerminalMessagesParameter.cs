/*
 * Holds only OFF_Id, an integer that defaults to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
    public class TerminalGetTerminalMessagesParameter
    {
        public int OFF_Id { get; set; }
    }
}
