/*
 * Declares customer queries: an Excel export returned as an untyped DataSet, and four GetOrCreate
 * lookups scoped by OFF_Id. Each lookup takes its value as a string and returns an int.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Registers.Customers
{
    public interface ICustomer
    {
        DataSet GetAllForExcelExport(int OFF_Id, bool IncludeNonPaying, bool MainCustomers);
        int GetOrCreateInvoiceInterval(int OFF_Id, string CII_Name);
        int GetOrCreateInvoiceFee(int OFF_Id, string IAF_Fee);
        int GetOrCreatePaymentCondition(int OFF_Id, string IPC_Days);
        int GetOrCreateInterestRate(int OFF_Id, string IIR_Interest);
    }
}
