/*
 * Carries the OFF_Id and PSC_Id pair as plain settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
    public class TerminalGetOrderByPackageScanIdParameter
    {
        public int OFF_Id { get; set; }
        public int PSC_Id { get; set; }

    }
}
