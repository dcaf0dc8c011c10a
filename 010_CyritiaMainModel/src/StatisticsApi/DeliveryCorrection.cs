using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One correction row of a delivery in a statistics result, with its keys.
    /// </summary>
    public class DeliveryCorrection
    {
        public int DCO_Id { get; set; }
        public int DCO_DEL_Id { get; set; }

        public DeliveryCorrection()
        { }

        public DeliveryCorrection(DataRow dr)
        {
            DCO_Id = Util.CheckForNullInteger(dr["DCO_Id"]);
            DCO_DEL_Id = Util.CheckForNullInteger(dr["DCO_DEL_Id"]);
        }
    }
}
