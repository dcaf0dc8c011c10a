using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One customer row in a statistics result, with its key.
    /// </summary>
    public class Customer
    {
        public int CUS_Id { get; set; }

        public Customer()
        { }

        public Customer(DataRow dr)
        {
            CUS_Id = Util.CheckForNullInteger(dr["CUS_Id"]);
        }
    }
}
