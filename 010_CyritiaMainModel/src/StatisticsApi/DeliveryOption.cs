using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One delivery option row in a statistics result, with its key.
    /// </summary>
    public class DeliveryOption
    {
        public int DEO_Id { get; set; }

        public DeliveryOption()
        { }

        public DeliveryOption(DataRow dr)
        {
            DEO_Id = Util.CheckForNullInteger(dr["DEO_Id"]);
        }
    }
}
