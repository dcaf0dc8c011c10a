/*
 * Holds one employee row of the report as a Resource subtype whose five fields are all read by
 * plain cast in the DataRow constructor, so each column must exist and be non-null.
 */
using System.Data;

namespace Cyritia.Main.Model.ReportData.SupplierBills
{
    public class Employee : Resource
    {
        public int    OFF_Id;
        public int    EMP_Id;
        public string EMP_FirstName;
        public string EMP_LastName;
        public string EMP_CallNo;

        public Employee()
        {
        }
        public Employee(DataRow dr)
        {
            Load(dr);
        }
        private void Load(DataRow dr)
        {
            OFF_Id = (int) dr["OFF_Id"];
            EMP_Id = (int) dr["EMP_Id"];
            EMP_FirstName = (string) dr["EMP_FirstName"];
            EMP_LastName = (string) dr["EMP_LastName"];
            EMP_CallNo = (string) dr["EMP_CallNo"];
        }
    }
}
