/*
 * Fetches invoice details by sending OFF_Id and INH_Id to one of three routes under
 * /EconomyInvoicesInvoiceInformation/ through callerBase.RestCall. Each method returns the
 * System.Data.DataSet it gets back. The three methods differ only in route and parameter class, so
 * the table layout of each DataSet is decided by the callee, not here.
 */
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.Invoices;

public class InvoiceInformation(ICallerBase callerBase) : IInvoiceInformation
{
    /// <summary>
    /// For example, GetCorrectionInvoices(1, 42) sends OFF_Id = 1 and INH_Id = 42 to
    /// /EconomyInvoicesInvoiceInformation/GetCorrectionInvoices/.
    /// </summary>
    public DataSet GetCorrectionInvoices(int OFF_Id, int INH_Id) => callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceInformation/GetCorrectionInvoices/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInformationGetCorrectionInvoicesParameter
    {
        OFF_Id = OFF_Id,
        INH_Id = INH_Id
    });

    public DataSet GetInvoiceReminders(int OFF_Id, int INH_Id) => callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceInformation/GetInvoiceReminders/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInformationGetInvoiceRemindersParameter
    {
        OFF_Id = OFF_Id,
        INH_Id = INH_Id
    });

    public DataSet GetInvoiceInformation(int OFF_Id, int INH_Id) => callerBase.RestCall<DataSet>("/EconomyInvoicesInvoiceInformation/GetInvoiceInformation/", new Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceInformationGetInvoiceInformationParameter
    {
        OFF_Id = OFF_Id,
        INH_Id = INH_Id
    });
}
