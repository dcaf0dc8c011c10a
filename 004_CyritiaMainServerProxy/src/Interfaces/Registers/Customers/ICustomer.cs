/*
 * Declares customer operations beyond plain record editing, beside a transaction trio.
 * GetAllForExcelExport returns a DataSet narrowed by two flags. Four GetOrCreate calls each take
 * OFF_Id and a string and return an int.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers.Customers
{
    public interface ICustomer
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        System.Data.DataSet GetAllForExcelExport(int OFF_Id, bool IncludeNonPaying, bool MainCustomers);

        int GetOrCreateInvoiceInterval(int OFF_Id, string CII_Name);

        int GetOrCreateInvoiceFee(int OFF_Id, string IAF_Fee);

        int GetOrCreatePaymentCondition(int OFF_Id, string IPC_Days);

        int GetOrCreateInterestRate(int OFF_Id, string IIR_Interest);
    }
}
