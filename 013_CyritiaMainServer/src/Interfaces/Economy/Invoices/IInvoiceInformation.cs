/*
 * Gives three DataSet views of one invoice: its corrections, its reminders and its general
 * information.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceInformation
    {
        DataSet GetCorrectionInvoices(int OFF_Id, int INH_Id);
        DataSet GetInvoiceReminders(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInformation(int OFF_Id, int INH_Id);
    }
}
