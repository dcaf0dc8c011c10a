/*
 * Holds one SCO_ id, code and name row, filled either by setters or by the DataRow constructor
 * reading same-named columns.
 */
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Model.StatisticsApi
{
    public class Subcontractor
    {
        public int SCO_Id { get; set; }
        public string SCO_Code { get; set; }
        public string SCO_Name { get; set; }

        public Subcontractor()
        {
        }

        public Subcontractor(DataRow dr)
        {
            this.SCO_Id = Util.CheckForNullInteger(dr["SCO_Id"]);
            this.SCO_Code = Util.CheckForNullString(dr["SCO_Code"]);
            this.SCO_Name = Util.CheckForNullString(dr["SCO_Name"]);
        }
    }
}
