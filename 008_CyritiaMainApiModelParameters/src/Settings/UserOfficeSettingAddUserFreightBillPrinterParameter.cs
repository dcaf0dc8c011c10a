/*
 * Holds OFF_Id, USR_Id and a printer string; printer stays null until assigned, despite its
 * non-nullable type.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingAddUserFreightBillPrinterParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public string printer { get; set; } = default!;
    }
}
