/*
 * Holds three settable integers, OFF_Id, USR_Id and ROS_Id, each 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingSaveRoutingSettingParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public int ROS_Id { get; set; }
    }
}
