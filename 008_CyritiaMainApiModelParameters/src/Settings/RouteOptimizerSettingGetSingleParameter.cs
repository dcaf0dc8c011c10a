/*
 * Holds OFF_Id and ROS_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class RouteOptimizerSettingGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int ROS_Id { get; set; }
    }
}
