/*
 * Links a service time to a service type by ids. Every id except OFF_Id is read through the null
 * helper.
 */
using System.Data;

namespace Cyritia.Main.Model
{
    public class ServiceTimeServiceType : ModelBase
    {
        public int STP_Id { get; set; }

        public int STP_PSM_Id { get; set; }

        public int STP_PST_Id { get; set; }


        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            // Using the helper even for the row id means a DBNull id loads without an exception.
            STP_Id = Utility.Util.CheckForNullInteger(dr["STP_Id"]);
            STP_PSM_Id = Utility.Util.CheckForNullInteger(dr["STP_PSM_Id"]);
            STP_PST_Id = Utility.Util.CheckForNullInteger(dr["STP_PST_Id"]);
        }
    }
}
