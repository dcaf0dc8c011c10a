/*
 * Loads the three ids that make up a resource pricing credit unit key from a data row.
 */
using System.Data;

namespace Cyritia.Main.Model.Specialized
{
    public class ResourcePricingCreditUnitKey : ModelBase
    {
        public int RCU_Id { get; set; }
        public int DEL_Id { get; set; }

        /// <summary>
        /// The assignments run in order. If one cast throws, the empty catch discards the
        /// exception, so fields set before it keep their new values and the rest keep their
        /// previous ones.
        /// </summary>
        public void Load(DataRow dr)
        {
            try
            {
                OFF_Id = (int)dr["OFF_Id"];
                DEL_Id = (int)dr["DEL_Id"];
                RCU_Id = (int)dr["RCU_Id"];
            }
            catch { }
        }
    }
}
