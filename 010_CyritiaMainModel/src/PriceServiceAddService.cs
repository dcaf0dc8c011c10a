/*
 * Links a service type (PSA_PST_Id) to an id held in PSA_PAT_Id. Load reads OFF_Id by direct cast
 * and the three ids through Util.CheckForNullInteger.
 */
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model
{
    public class PriceServiceAddService : ModelBase
    {
        public int PSA_Id { get; set; }

        public int PSA_PST_Id { get; set; }

        public int PSA_PAT_Id { get; set; }
        public PriceServiceAddService()
        {
        }

        public void Load(DataRow dr)
        {
            OFF_Id = (int)dr["OFF_Id"];
            PSA_Id = Util.CheckForNullInteger(dr["PSA_Id"]);
            PSA_PST_Id = Util.CheckForNullInteger(dr["PSA_PST_Id"]);
            PSA_PAT_Id = Util.CheckForNullInteger(dr["PSA_PAT_Id"]);
        }
    }
}
