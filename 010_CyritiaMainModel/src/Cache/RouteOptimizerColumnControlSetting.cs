/*
 * Stores a width and order for one route optimizer column within a parent set. ROO_ROC_Id refers
 * to a column control, and ROO_ROS_Id is kept as the inherited ParentId.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class RouteOptimizerColumnControlSetting : CacheItemModelBase
    {
        public int ROO_ROC_Id { get; set; }
        public int ROO_Width { get; set; }


        public RouteOptimizerColumnControlSetting()
        {

        }

        public RouteOptimizerColumnControlSetting(DataRow dr)
        {
            this.Load(dr);
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["ROO_Id"];
            this.ROO_ROC_Id = (int)dr["ROO_ROC_Id"];
            this.ParentId = (int)dr["ROO_ROS_Id"];
            // ROO_Width is separate from ROC_Width on the column control; both are plain ints, and
            // nothing here combines them.
            this.ROO_Width = (int)dr["ROO_Width"];
            this.Order = (int)dr["ROO_Order"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
