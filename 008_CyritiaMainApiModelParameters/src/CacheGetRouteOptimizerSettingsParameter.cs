/*
 * Carries an int OFF_Id plus a ROS_Ids list that may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRouteOptimizerSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ROS_Ids { get; set; }
    }
}
