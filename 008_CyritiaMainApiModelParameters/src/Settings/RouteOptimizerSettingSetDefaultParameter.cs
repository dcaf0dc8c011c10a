/*
 * Holds OFF_Id and ROS_Id as settable integers, each reading 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class RouteOptimizerSettingSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int ROS_Id { get; set; }
    }
}
