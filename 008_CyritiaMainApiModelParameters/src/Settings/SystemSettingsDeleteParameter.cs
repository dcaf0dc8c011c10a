/*
 * Holds OFF_Id and SYS_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class SystemSettingsDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SYS_Id { get; set; }
    }
}
