/*
 * Holds one route status rule read from a DataRow by Load. The id and route columns are cast
 * directly, while the first hub and the pickup, line haul and delivery status columns go through a
 * helper.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class RouteStatusRule : ModelBase
    {
        public int RSR_Id { get; set; }

        public int RSR_ROU_Id { get; set; }

        public int RSR_HUB_Id_First { get; set; }

        public int RSR_STS_Id_Pickup { get; set; }

        public int RSR_STS_Id_LineHaul { get; set; }

        public int RSR_STS_Id_Delivery { get; set; }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            RSR_Id = (int)dr["RSR_Id"];
            RSR_ROU_Id = (int)dr["RSR_ROU_Id"];
            // These four columns use the helper instead of an (int) cast, because a plain cast
            // throws InvalidCastException when the column holds DBNull.
            RSR_HUB_Id_First = Utility.Util.CheckForNullInteger(dr["RSR_HUB_Id_First"]);
            RSR_STS_Id_Pickup = Utility.Util.CheckForNullInteger(dr["RSR_STS_Id_Pickup"]);
            RSR_STS_Id_LineHaul = Utility.Util.CheckForNullInteger(dr["RSR_STS_Id_LineHaul"]);
            RSR_STS_Id_Delivery = Utility.Util.CheckForNullInteger(dr["RSR_STS_Id_Delivery"]);
        }
    }
}
