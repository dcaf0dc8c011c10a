/*
 * Holds one SUP_ id, code and name row, filled either by setters or by the DataRow constructor
 * reading same-named columns.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class Supplier
    {
        public int SUP_Id { get; set; }
        public string SUP_Code { get; set; }
        public string SUP_Name { get; set; }

        public Supplier()
        {
        }

        public Supplier(DataRow dr)
        {
            this.SUP_Id = Util.CheckForNullInteger(dr["SUP_Id"]);
            this.SUP_Code = Util.CheckForNullString(dr["SUP_Code"]);
            this.SUP_Name = Util.CheckForNullString(dr["SUP_Name"]);
        }
    }
}
