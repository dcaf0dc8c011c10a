/*
 * Reads invoice periods and the invoice headers belonging to one period, and removes a period's
 * accounting transactions. There is no edit cycle: each method runs one stored procedure on the
 * injected IDatabaseAccess. Only Search catches exceptions, logging through the injected logger
 * and returning null. The other two methods let failures propagate.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using InvoicePeriodModel = Cyritia.Main.Model.InvoicePeriod;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoicePeriod : IInvoicePeriod, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Used only by the catch block in Search.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }
        public InvoicePeriod(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// The method carries three MethodAccess attributes over two access objects.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_InvoicePeriodAccounting, ACL_AccessLevel.Full)]
        [MethodAccess(AOB_AccessObject.AOB_InvoicePeriodAction, ACL_AccessLevel.Modify)]
        [MethodAccess(AOB_AccessObject.AOB_InvoicePeriodAccounting, ACL_AccessLevel.Delete)]
        public List<InvoiceHeader> GetPeriodInvoices(int OFF_Id, int INP_Id)
        {
            // Rows are loaded with the full Load, not a search-result load, into one InvoiceHeader
            // each. An empty table gives an empty list.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_inv_get_period_invoices", [
                "OFF_Id", OFF_Id,
                "INP_Id", INP_Id]);

            List<InvoiceHeader> result = [];
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                InvoiceHeader InvoiceHeader = new();
                InvoiceHeader.Load(dr);
                result.Add(InvoiceHeader);
            }
            return result;
        }
        [MethodAccess(AOB_AccessObject.AOB_InvoicePeriodAccounting, ACL_AccessLevel.Full)]
        public IEnumerable<InvoicePeriodModel> Search(int OFF_Id, int REG_Id, int IPT_Id, bool LatestOnly)
        {
            try
            {
                List<InvoicePeriodModel> result = [];

                // REG_Id goes through NullIfZeroOrEmpty, while IPT_Id and LatestOnly are sent as
                // given.
                DataSet ds = _databaseAccess.ExecuteDataSet("k2_inv_get_invoice_periods_new",[
                    "OFF_Id", OFF_Id,
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                    "IPT_Id", IPT_Id,
                    "LatestOnly", LatestOnly]);
                
                // An empty data set returns the empty list before any rows are read.
                if (Util.DataSetEmpty(ds))
                {
                    return result;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    InvoicePeriodModel InvoicePeriod = new();
                    InvoicePeriod.Load(dr);
                    result.Add(InvoicePeriod);
                }
                return result;
            }
            catch (Exception ex)
            {
                // Logs with an empty message and returns null, not an empty list. A null result
                // therefore signals a failure, while an empty list means no periods were found.
                _cyritiaLogger.LogError(ex, "");
                return default;
            }
        }
        [MethodAccess(AOB_AccessObject.AOB_InvoicePeriodAccounting, ACL_AccessLevel.Delete)]
        [MethodAccess(AOB_AccessObject.AOB_InvoicePeriodAccounting, ACL_AccessLevel.Modify)]
        public bool DeleteInvoicePeriodAccountingData(int OFF_Id, int INP_Id)
        {
            // Acts on every transaction of one period via a single procedure and returns its bool
            // result.
            return _databaseAccess.ExecuteNonQuery("k2_inv_slt_delete_transactions", [
                 "OFF_Id", OFF_Id,
                 "INP_Id", INP_Id]);
        }
    }
}
