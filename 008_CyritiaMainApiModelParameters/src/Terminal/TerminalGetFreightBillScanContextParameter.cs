/*
 * Carries the OFF_Id and FBS_Id pair as settable integers.
 */
namespace Cyritia.Main.Api.Model.Parameters.Terminal
{
    public class TerminalGetFreightBillScanContextParameter
    {
        public int OFF_Id { get; set; }
        public int FBS_Id { get; set; }
    }
}
