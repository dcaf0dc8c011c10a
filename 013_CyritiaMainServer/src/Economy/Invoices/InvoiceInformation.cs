/*
 * Fetches the correction invoices, reminders and general information for one invoice, selected by
 * OFF_Id and INH_Id, each as the raw DataSet returned by a stored procedure on the injected
 * database access object. The methods share only that reference and need no call order. They catch
 * nothing, so database errors reach the caller, and each is tagged with the same access object at
 * the Use level.
 */
using System.Data;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;

namespace Cyritia.Main.Server.Economy.Invoices
{
    public class InvoiceInformation : IInvoiceInformation, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public InvoiceInformation(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.kAccessLevelUse)]
        public DataSet GetCorrectionInvoices(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_info_get_correction_invoices",
                "OFF_Id", OFF_Id,
                "INH_Id", INH_Id);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.kAccessLevelUse)]
        public DataSet GetInvoiceReminders(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_info_get_invoice_reminders",
                "OFF_Id", OFF_Id,
                "INH_Id", INH_Id);
        }

        [MethodAccessAttribute(AOB_AccessObject.k21_inv_createinvoice, ACL_AccessLevel.kAccessLevelUse)]
        public DataSet GetInvoiceInformation(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_info_get_invoice_information",
                "OFF_Id", OFF_Id,
                "INH_Id", INH_Id);
        }
    }
}
