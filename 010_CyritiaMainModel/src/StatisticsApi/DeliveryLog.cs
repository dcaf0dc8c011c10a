using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One log row of a delivery in a statistics result, with its keys.
    /// </summary>
    public class DeliveryLog
    {
        public int DLO_Id { get; set; }
        public int DLO_DEL_Id { get; set; }
        public int DLO_SHI_Id { get; set; }

        public DeliveryLog()
        { }

        public DeliveryLog(DataRow dr)
        {
            DLO_Id = Util.CheckForNullInteger(dr["DLO_Id"]);
            DLO_DEL_Id = Util.CheckForNullInteger(dr["DLO_DEL_Id"]);
            DLO_SHI_Id = Util.CheckForNullInteger(dr["DLO_SHI_Id"]);
        }
    }
}
