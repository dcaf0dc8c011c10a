using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One direct-expense row of a delivery in a statistics result, with its keys.
    /// </summary>
    public class DirectExpense
    {
        public int DEX_Id { get; set; }
        public int DEX_DEL_Id { get; set; }

        public DirectExpense()
        { }

        public DirectExpense(DataRow dr)
        {
            DEX_Id = Util.CheckForNullInteger(dr["DEX_Id"]);
            DEX_DEL_Id = Util.CheckForNullInteger(dr["DEX_DEL_Id"]);
        }
    }
}
