/*
 * Carries an int OFF_Id plus two lists, ROS_Ids and ROO_Ids, either of which may be null.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class CacheGetRouteOptimizerColumnControlSettingsParameter
    {
        public int OFF_Id { get; set; }
        public List<int>? ROS_Ids { get; set; }
        public List<int>? ROO_Ids { get; set; }
    }
}
