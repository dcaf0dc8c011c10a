/*
 * Holds OFF_Id and ROS_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class RouteOptimizerSettingCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int ROS_Id { get; set; }
    }
}
