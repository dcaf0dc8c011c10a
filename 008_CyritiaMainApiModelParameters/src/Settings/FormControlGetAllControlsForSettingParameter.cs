/*
 * Holds OFF_Id and FOS_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class FormControlGetAllControlsForSettingParameter
    {
        public int OFF_Id { get; set; }
        public int FOS_Id { get; set; }
    }
}
