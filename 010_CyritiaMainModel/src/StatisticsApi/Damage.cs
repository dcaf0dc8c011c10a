using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.StatisticsApi
{
    /// <summary>
    /// One damage row of a delivery in a statistics result, with its keys.
    /// </summary>
    public class Damage
    {
        public int DAM_Id { get; set; }
        public int DAM_DEL_Id { get; set; }
        public int DAM_SHI_Id { get; set; }

        public Damage()
        { }

        public Damage(DataRow dr)
        {
            DAM_Id = Util.CheckForNullInteger(dr["DAM_Id"]);
            DAM_DEL_Id = Util.CheckForNullInteger(dr["DAM_DEL_Id"]);
            DAM_SHI_Id = Util.CheckForNullInteger(dr["DAM_SHI_Id"]);
        }
    }
}
