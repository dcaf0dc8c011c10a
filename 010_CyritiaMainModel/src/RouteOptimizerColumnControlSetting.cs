/*
 * Holds one column entry of a route optimizer setting: which column (ROO_ROC_Id), its width and
 * display order, and whether it belongs to the resource or the shipment list.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class RouteOptimizerColumnControlSetting : ModelBase
    {

        public int ROO_Id { get; set; }
        public int ROO_ROC_Id { get; set; }
        public int ROO_ROS_Id { get; set; }
        public int ROO_Width { get; set; }
        public int ROO_Order { get; set; }
        public bool IsResourceColumn { get; set; }
        public bool IsShipmentColumn { get; set; }

        /// <summary>
        /// Every value is a direct cast, so each column must be present and non-null.
        /// </summary>
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            ROO_Id = (int)dr["ROO_Id"];
            ROO_ROC_Id = (int)dr["ROO_ROC_Id"];
            ROO_ROS_Id = (int)dr["ROO_ROS_Id"];
            ROO_Width = (int)dr["ROO_Width"];
            ROO_Order = (int)dr["ROO_Order"];
            IsResourceColumn = (bool)dr["IsResourceColumn"];
            IsShipmentColumn = (bool)dr["IsShipmentColumn"];
        }
    }


}
