/*
 * Holds OFF_Id and ROS_Id with the ROS_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class RouteOptimizerSettingSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int ROS_Id { get; set; }
        public bool ROS_Active { get; set; }
    }
}
