/*
 * Holds OFF_Id and UFP_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingDeleteUserFreightBillPrinterParameter
    {
        public int OFF_Id { get; set; }
        public int UFP_Id { get; set; }
    }
}
