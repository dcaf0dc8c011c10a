/*
 * Links a route to a delivery option. The RDO_ROU_Id column becomes the inherited ParentId, and
 * RDO_DEO_Id stays a property of its own. All ids are direct int unboxes that throw on null.
 */
using System.Data;

namespace Cyritia.Main.Model.Cache
{
    public class RouteDeliveryOption : CacheItemModelBase
    {
        public int RDO_DEO_Id { get; set; }

        public RouteDeliveryOption()
        {

        }

        public RouteDeliveryOption(DataRow dr)
        {
            this.Load(dr);
        }
        public void LoadAsSearchResult(DataRow dr)
        {
            this.OFF_Id = (int)dr["OFF_Id"];
            this.Id = (int)dr["RDO_Id"];
            this.ParentId = (int)dr["RDO_ROU_Id"];
            this.RDO_DEO_Id = (int)dr["RDO_DEO_Id"];
        }

        public void Load(DataRow dr)
        {
            this.LoadAsSearchResult(dr);
        }
    }
}
