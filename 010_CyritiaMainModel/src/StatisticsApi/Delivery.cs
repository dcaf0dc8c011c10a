using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One delivery row in a statistics result, with its keys.
    /// </summary>
    public class Delivery
    {
        public int DEL_Id { get; set; }

        public Delivery()
        { }

        public Delivery(DataRow dr)
        {
            DEL_Id = Util.CheckForNullInteger(dr["DEL_Id"]);
        }
    }
}
