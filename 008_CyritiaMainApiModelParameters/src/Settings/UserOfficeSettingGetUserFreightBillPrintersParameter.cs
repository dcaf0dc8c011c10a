/*
 * Holds OFF_Id and USR_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingGetUserFreightBillPrintersParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
    }
}
