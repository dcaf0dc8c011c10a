/*
 * Reads archived invoice data by passing each request straight to a named stored procedure through
 * the injected database access object. Each method returns the raw DataSet, so callers must know
 * the column layout the procedures produce. Every query is scoped by OFF_Id and tagged with the
 * same access object at the Use level. The class keeps no state beyond the database access
 * reference.
 */
using System;
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoiceArchive : IInvoiceArchive, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public InvoiceArchive(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.kAccessLevelUse)]
        public DataSet GetInvoicesAll(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_archive_get_invoice_all",
                "OFF_Id", OFF_Id);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.kAccessLevelUse)]
        public DataSet GetInvoicesBySearch(int OFF_Id, int IPT_Id, DateTime DateFrom, DateTime DateTo)
        {
            // Both date bounds are passed as given and are not checked or reordered here, so a
            // DateFrom later than DateTo reaches the procedure unchanged.
            return _databaseAccess.ExecuteDataSet("k2_inv_archive_get_invoices_by_search",
                "OFF_Id", OFF_Id,
                "IPT_Id", IPT_Id,
                "DateFrom", DateFrom,
                "DateTo", DateTo);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.kAccessLevelUse)]
        public DataSet GetInvoicesByPeriod(int OFF_Id, int INP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_archive_get_invoices_by_period",
                "OFF_Id", OFF_Id,
                "INP_Id", INP_Id);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.kAccessLevelUse)]
        public DataSet GetInvoicesSpecific(int OFF_Id, int InvoiceNumber)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_archive_get_invoices_specific",
                "OFF_Id", OFF_Id,
                "InvoiceNumber", InvoiceNumber);
        }
    }
}
