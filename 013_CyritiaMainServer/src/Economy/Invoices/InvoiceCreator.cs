/*
 * Supports invoice creation by looking up and creating invoice periods, collecting the customers,
 * deliveries and kickback invoices offered for billing, and creating single invoices, all through
 * stored procedures on the injected database access object. CreateInvoice is the only method that
 * opens its own transaction and decides itself between commit and rollback. Every method that
 * builds lists or models from query results catches all exceptions, logs them and returns null.
 * Callers must treat null as a possible failure, while an empty result comes back as null from
 * some methods and as an empty list from others.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;

using NodaTime;

using Cyritia.Main.Model;
using Cyritia.Main.Model.CreateInvoices;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoiceCreator : IInvoiceCreator, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Receives every exception caught by the reading methods, while CreateInvoice rolls back
        /// without logging.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public InvoiceCreator(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
            _cyritiaLogger = cyritiaLogger;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.kAccessLevelUse)]
        public List<int> GetReferencePricingUnitInvoiceCustomers(int OFF_Id, int RPT_Id, LocalDate? fromDate, LocalDate UntilDate, int REG_Id)
        {
            try
            {
                var retval = new List<int>();
                // REG_Id goes through NullIfZeroOrEmpty before it is sent, the nullable fromDate
                // is passed as is, and UntilDate must always be given.
                var ds = _databaseAccess.ExecuteDataSet("k2_inv_get_reference_pricing_unit_invoice_customers",
                    "OFF_Id", OFF_Id,
                    "RPT_Id", RPT_Id,
                    "FromDate", fromDate,
                    "UntilDate", UntilDate,
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id));

                // When Util.DataSetNothing reports the result, null is returned rather than an
                // empty list, and the catch block returns the same value, so a null return covers
                // both cases.
                if (Util.DataSetNothing(ds))
                {
                    return null;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // The cast unboxes the column directly, so a DBNull or non-int CUS_Id throws,
                    // is logged below, and turns the whole call into null.
                    retval.Add((int)dr["CUS_Id"]);
                }

                return retval;
            }
            catch (Exception Exp)
            {
                _cyritiaLogger.LogError(Exp, "");
                return null;
            }
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.kAccessLevelUse)]
        public List<int> GetPotentialKickBackInvoices(int OFF_Id, int INP_Id)
        {
            try
            {
                var retval = new List<int>();
                var ds = _databaseAccess.ExecuteDataSet("k2_inv_get_potential_kick_back_invoices",
                    "OFF_Id", OFF_Id,
                    "INP_Id", INP_Id);

                if (Util.DataSetNothing(ds))
                {
                    return null;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Each row contributes one INH_Id, and as above, a null or non-int value ends
                    // in the catch block with a null result.
                    retval.Add((int)dr["INH_Id"]);
                }

                return retval;
            }
            catch (Exception Exp)
            {
                _cyritiaLogger.LogError(Exp, "");
                return null;
            }
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.kAccessLevelUse)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_invoices_program, ACL_AccessLevel.kAccessLevelUse)]
        public InvoicePeriodInfo CreateInvoicePeriod(int OFF_Id, int USR_Id, int IPT_Id, int REG_Id,
            LocalDate? INP_InvoiceFromDate, LocalDate INP_InvoiceUntilDate)
        {
            try
            {
                // Creating the period and reading it back happen in one call: the first row of the
                // first result table is loaded into the returned InvoicePeriodInfo, and any
                // further rows are ignored.
                var ds = _databaseAccess.ExecuteDataSet("k2_inv_create_invoice_period",
                    "OFF_Id", OFF_Id,
                    "USR_Id", USR_Id,
                    "IPT_Id", IPT_Id,
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                    "INP_InvoiceFromDate", INP_InvoiceFromDate,
                    "INP_InvoiceUntilDate", INP_InvoiceUntilDate);

                // This guard uses Util.DataSetEmpty, not DataSetNothing, and no InvoicePeriodInfo
                // is built when it reports the result empty.
                if (Util.DataSetEmpty(ds))
                {
                    return null;
                }

                var retval = new InvoicePeriodInfo();
                retval.Load(ds.Tables[0].Rows[0]);
                return retval;
            }
            catch (Exception Exp)
            {
                _cyritiaLogger.LogError(Exp, "");
                return null;
            }
        }

        /// <summary>
        /// Joins the ids into one comma-separated string without spaces or a trailing comma; for
        /// example, [3, 7, 12] gives "3,7,12" and [5] gives "5". A null or empty list gives an
        /// empty string, which then passes through NullIfZeroOrEmpty in CreateInvoice.
        /// </summary>
        private static string CreateString(List<int> ids)
        {
            var ret = new StringBuilder("");
            if (ids != null)
            {
                for (int i = 0; i < ids.Count; i++)
                {
                    ret.Append(ids[i]);
                    if (i < ids.Count - 1)
                        ret.Append(',');
                }
            }
            return ret.ToString();
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_invoices_program, ACL_AccessLevel.kAccessLevelUse)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.kAccessLevelUse)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_kickback_invoices_program, ACL_AccessLevel.kAccessLevelUse)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.Edit)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.Edit)]
        public int CreateInvoice(int OFF_Id, int CUS_Id, int INP_Id, int USR_Id, int INH_Id_Referer, int RPT_Id,
            LocalDate INH_InvoiceDate, LocalDate INH_ValueDate, LocalDate INH_AccountingDate, string INH_Text,
            int ApplyFee, bool DirectInvoiceOnly, bool ConstructionOnly, bool InvoiceCorrection,
            int INH_Id, int INT_Id, int CPR_Id, int DEL_Id, int REG_Id, List<int> CPR_Ids, List<int> PST_Ids, List<int> DEL_Ids)
        {
            // val stays 0 unless the scalar call returns, so an exception raised by that call ends
            // in a rollback and a return of 0.
            int val = 0;
            // The transaction is opened before the try block, so a failure to open it reaches the
            // caller instead of producing a 0 return.
            var trans = _databaseAccess.OpenNewConnectionAndBeginTransaction();
            try
            {
                // The procedure runs on the transaction's connection with a five-minute timeout (5
                // * 60 = 300 seconds). The optional single ids and the three id lists go through
                // NullIfZeroOrEmpty, with the lists first joined by CreateString. The scalar,
                // converted by Util.CheckForNullInteger, becomes the return value.
                val = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(
                    new ExecuteSettings
                    {
                        TimeoutSeconds = 5 * 60,
                        Transaction = trans
                    },
                    "k2_inv2_create_invoice",
                    "OFF_Id", OFF_Id,
                    "CUS_Id", CUS_Id,
                    "INP_Id", INP_Id,
                    "USR_Id", USR_Id,
                    "INH_Id_Referer", INH_Id_Referer,
                    "RPT_Id", RPT_Id,
                    "INH_InvoiceDate", INH_InvoiceDate,
                    "INH_ValueDate", INH_ValueDate,
                    "INH_AccountingDate", INH_AccountingDate,
                    "INH_Text", INH_Text,
                    "ApplyFee", ApplyFee,
                    "DirectInvoiceOnly", DirectInvoiceOnly,
                    "ConstructionOnly", ConstructionOnly,
                    "InvoiceCorrection", InvoiceCorrection,
                    "INH_Id", INH_Id,
                    "INT_Id", _databaseAccess.NullIfZeroOrEmpty(INT_Id),
                    "CPR_Id", _databaseAccess.NullIfZeroOrEmpty(CPR_Id),
                    "DEL_Id", _databaseAccess.NullIfZeroOrEmpty(DEL_Id),
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                    "CPR_Ids", _databaseAccess.NullIfZeroOrEmpty(CreateString(CPR_Ids)),
                    "PST_Ids", _databaseAccess.NullIfZeroOrEmpty(CreateString(PST_Ids)),
                    "DEL_Ids", _databaseAccess.NullIfZeroOrEmpty(CreateString(DEL_Ids))
                    ));

                // Only a positive result is committed. Zero or a negative value rolls the
                // transaction back and is still returned, so callers should test for a value above
                // 0.
                if (val > 0)
                {
                    _databaseAccess.CommitTransactionAndCloseConnection(trans);
                }
                else
                {
                    _databaseAccess.RollbackTransactionAndCloseConnection(trans);
                }
            }
            catch
            {
                // Any exception is caught here without logging or rethrowing; the transaction is
                // rolled back and the method returns whatever val held at that point.
                _databaseAccess.RollbackTransactionAndCloseConnection(trans);
            }
            return val;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.kAccessLevelUse)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.Edit)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.Edit)]
        public int SetDeliveryDirectInvoice(int OFF_Id, int DEL_Id)
        {
            // Runs outside any transaction, with the default timeout and no exception handling, so
            // database errors reach the caller; the scalar is converted by CheckForNullInteger.
            return Utility.Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inv_set_delivery_direct_invoice",
                "OFF_Id", OFF_Id,
                "DEL_Id", DEL_Id));
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_invoices_program, ACL_AccessLevel.kAccessLevelUse)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.kAccessLevelUse)]
        public List<InvoicePeriodInfo> GetOpenInvoiceAndKickbackPeriods(int OFF_Id, int REG_Id)
        {
            try
            {
                var retval = new List<InvoicePeriodInfo>();
                var ds = _databaseAccess.ExecuteDataSet("k2_inv_get_open_invoice_and_kickback_periods",
                    "OFF_Id", OFF_Id,
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id));

                // An empty result gives an empty list, whereas an exception gives null, so callers
                // must check for both.
                if (Util.DataSetEmpty(ds))
                {
                    return retval;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var o = new InvoicePeriodInfo();
                    o.Load(dr);
                    retval.Add(o);
                }

                return retval;
            }
            catch (Exception Exp)
            {
                _cyritiaLogger.LogError(Exp, "");
                return null;
            }
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.kAccessLevelUse)]
        public InvoicePeriodInfo GetOpenInvoicePeriod(int OFF_Id, int REG_Id)
        {
            try
            {
                var ds = _databaseAccess.ExecuteDataSet("k2_inv_get_open_invoice_period",
                    "OFF_Id", OFF_Id,
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id));

                if (Util.DataSetEmpty(ds))
                {
                    return null;
                }

                // Only the first row is used; with no rows the method returns null, the same value
                // it returns after a logged exception.
                var retval = new InvoicePeriodInfo();
                retval.Load(ds.Tables[0].Rows[0]);
                return retval;
            }
            catch (Exception Exp)
            {
                _cyritiaLogger.LogError(Exp, "");
                return null;
            }
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.kAccessLevelUse)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.Edit)]
        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.Edit)]
        public bool ClearDeliveryDirectInvoice(int OFF_Id)
        {
            // No delivery id is passed, unlike SetDeliveryDirectInvoice, which takes DEL_Id, and
            // the boolean comes straight from ExecuteNonQuery.
            return _databaseAccess.ExecuteNonQuery("k2_inv_clear_delivery_direct_invoice",
                "OFF_Id", OFF_Id);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_create_overview, ACL_AccessLevel.kAccessLevelUse)]
        public List<InvoiceCandidateDelivery> GetInvoiceCustomers3(int OFF_Id, LocalDate? InvoiceFromDate, LocalDate InvoiceUntilDate, int REG_Id, bool WithDirectExpenseOnly)
        {
            try
            {
                var retval = new List<InvoiceCandidateDelivery>();
                // Lookup tables filled from the first two result sets, so that candidate rows can
                // be linked to their customer and project without further queries.
                var cuss = new Dictionary<int, CustomerInfo>();
                var projects = new Dictionary<int, CustomerProjectInfo>();
                // The code expects three result tables in order: customers, customer projects and
                // invoice candidates. This query gets a two-minute timeout (2 * 60 = 120 seconds).
                var ds = _databaseAccess.ExecuteDataSet(new ExecuteSettings { TimeoutSeconds = 2 * 60 }, "k2_inv3_get_invoice_customers",
                    "OFF_Id", OFF_Id,
                    "InvoiceFromDate", InvoiceFromDate,
                    "InvoiceUntilDate", InvoiceUntilDate,
                    "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                    "WithDirectExpenseOnly", WithDirectExpenseOnly);

                if (Util.DataSetEmpty(ds))
                {
                    return retval;
                }

                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    var o = new CustomerInfo();
                    o.Load(dr);
                    // The indexer assignment overwrites, so if a CUS_Id appears twice, the later
                    // row wins.
                    cuss[o.CUS_Id] = o;
                }
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    CustomerProjectInfo o = new CustomerProjectInfo();
                    o.Load(dr);
                    projects[o.CPR_Id] = o;
                }
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    InvoiceCandidateDelivery invCustomer = new InvoiceCandidateDelivery();
                    invCustomer.Load(dr);
                    // The dictionary indexer throws KeyNotFoundException when a candidate's CUS_Id
                    // was not in the first table. That exception is caught below, and the whole
                    // result becomes null rather than a partial list.
                    invCustomer.Customer = cuss[invCustomer.CUS_Id];
                    // A CPR_Id of 0 skips the project lookup, so CustomerProject keeps its
                    // default. Any non-zero id must exist in the second table, for the same reason
                    // as the customer lookup.
                    if (invCustomer.CPR_Id != 0)
                    {
                        invCustomer.CustomerProject = projects[invCustomer.CPR_Id];
                    }
                    retval.Add(invCustomer);
                }
                return retval;
            }
            catch (Exception Exp)
            {
                _cyritiaLogger.LogError(Exp, "");
                return null;
            }
        }
    }
}
