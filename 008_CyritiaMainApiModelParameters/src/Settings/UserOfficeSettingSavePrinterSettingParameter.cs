/*
 * Holds OFF_Id and USR_Id with three nullable strings: UOS_FreightBillPrinter,
 * UOS_PackageLabelPrinter and UOS_AssignmentListPrinter. Each string may be left null on its own.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingSavePrinterSettingParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public string? UOS_FreightBillPrinter { get; set; }
        public string? UOS_PackageLabelPrinter { get; set; }
        public string? UOS_AssignmentListPrinter { get; set; }
    }
}
