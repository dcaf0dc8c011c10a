using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One employee row in a statistics result, with its key.
    /// </summary>
    public class Employee
    {
        public int EMP_Id { get; set; }

        public Employee()
        { }

        public Employee(DataRow dr)
        {
            EMP_Id = Util.CheckForNullInteger(dr["EMP_Id"]);
        }
    }
}
