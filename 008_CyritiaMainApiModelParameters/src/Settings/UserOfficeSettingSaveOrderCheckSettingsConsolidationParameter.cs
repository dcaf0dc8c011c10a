/*
 * Holds OFF_Id, USR_Id and OCS_Id_Consolidation as settable integers, each 0 until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingSaveOrderCheckSettingsConsolidationParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public int OCS_Id_Consolidation { get; set; }
    }
}
