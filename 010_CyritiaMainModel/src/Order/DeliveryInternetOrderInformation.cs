/*
 * Holds the link between a delivery and an internet order with an update flag, filled by plain
 * casts from a DataRow. It derives from ModelBase rather than OrderModelBase and has no Id
 * override.
 */
using System.Data;

namespace Cyritia.Main.Model.Order
{
    public class DeliveryInternetOrderInformation : ModelBase
    {
        public int DEL_Id { get; set; }
        public int IOR_Id { get; set; }
        public bool IOR_Update { get; set; }
        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["" + nameof(OFF_Id) + ""];
            DEL_Id = (int)dr["" + nameof(DEL_Id) + ""];
            IOR_Id = (int)dr["" + nameof(IOR_Id) + ""];
            IOR_Update = (bool)dr["" + nameof(IOR_Update) + ""];
        }
    }
}
