/*
 * Holds six integers: OFF_Id plus five ROO_ fields, among them ROO_ROC_Id, ROO_ROS_Id, ROO_Order
 * and ROO_Width. Each one reads 0 until it is set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class RouteOptimizerSettingSaveColumnParameter
    {
        public int OFF_Id { get; set; }
        public int ROO_Id { get; set; }
        public int ROO_ROC_Id { get; set; }
        public int ROO_ROS_Id { get; set; }
        public int ROO_Order { get; set; }
        public int ROO_Width { get; set; }
    }
}
