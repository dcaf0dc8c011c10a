using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One product row of a delivery in a statistics result, with its keys.
    /// </summary>
    public class DeliveryProduct
    {
        public int DPR_Id { get; set; }
        public int DPR_DEL_Id { get; set; }
        public int DPR_PRO_Id { get; set; }

        public DeliveryProduct()
        { }

        public DeliveryProduct(DataRow dr)
        {
            DPR_Id = Util.CheckForNullInteger(dr["DPR_Id"]);
            DPR_DEL_Id = Util.CheckForNullInteger(dr["DPR_DEL_Id"]);
            DPR_PRO_Id = Util.CheckForNullInteger(dr["DPR_PRO_Id"]);
        }
    }
}
