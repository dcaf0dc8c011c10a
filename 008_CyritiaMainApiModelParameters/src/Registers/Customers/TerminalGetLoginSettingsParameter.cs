/*
 * Pairs OFF_Id with a username string, null when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Registers.Customers
{
    public class TerminalGetLoginSettingsParameter
    {
        public int OFF_Id { get; set; }
        public string username { get; set; }
    }
}
