/*
 * Holds the OFF_Id and PSC_Id pair; unset values read 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
    public class TerminalGetPackageScanContextParameter
    {
        public int OFF_Id { get; set; }
        public int PSC_Id { get; set; }

    }
}
