/*
 * Exposes one read query for invoice price recalculation: GetInvoices passes the office and
 * invoice header ids to its procedure and returns the DataSet unchanged, keeping no state beyond
 * the injected database access.
 */
using Cyritia.Main.Utility;
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using System.Data;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class RecalculateInvoicePrices : IRecalculateInvoicePrices, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        public RecalculateInvoicePrices(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// INH_Id is passed without null conversion, so a value of 0 reaches the procedure as 0.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ListInvoicesMarking, ACL_AccessLevel.Read)]
        public DataSet GetInvoices(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_rip_get_invoices",
                 "OFF_Id", OFF_Id,
                 "INH_Id", INH_Id);
        }
    }
}
