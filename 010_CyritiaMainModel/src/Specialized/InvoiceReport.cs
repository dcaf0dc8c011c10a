/*
 * Loads the report ids, an IAM id and a freight-bill print flag from a data row.
 */
using System.Data;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Specialized
{
    public class InvoiceReport : ModelBase
    {
        public int REP_Id { get; set; }
        public int REP_Id_Specification { get; set; }
        public int ITE_IAM_Id { get; set; }
        public bool ITE_PrintFreightBills { get; set; }

        /// <summary>
        /// All four columns are read through Util helpers rather than casts, so none of them hits a
        /// direct-cast failure on DBNull. Each column must still exist in the row, or the DataRow
        /// indexer throws.
        /// </summary>
        public void Load(DataRow dr)
        {
            REP_Id = Util.CheckForNullInteger(dr["REP_Id"]);
            REP_Id_Specification = Util.CheckForNullInteger(dr["REP_Id_Specification"]);
            ITE_IAM_Id = Util.CheckForNullInteger(dr["ITE_IAM_Id"]);
            ITE_PrintFreightBills = Util.CheckForNullBool(dr["ITE_PrintFreightBills"]);
        }

    }

}
