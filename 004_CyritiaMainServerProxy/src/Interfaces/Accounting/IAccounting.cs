/*
 * Declares accounting calls for an office: deleting invoice-period data, reading invoices and
 * their accounting units, and saving a transaction with its items.
 */
using Cyritia.Main.Model.Accounting;

using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Accounting
{
    public interface IAccounting
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool DeleteInvoicePeriodAccountingData(int OFF_Id, int INP_Id);

        List<InvoiceHeader> GetInvoices(int OFF_Id, int INP_Id);

        List<AccountingUnit> GetInvoiceAccountingUnits(int OFF_Id, int INH_Id);

        /// <summary>
        /// Only SLT_REG_Id is nullable; the date is a NodaTime LocalDate, so no time of day is
        /// passed.
        /// </summary>
        bool SaveTransaction(int OFF_Id, int SLT_SLB_Id, int? SLT_REG_Id, NodaTime.LocalDate SLT_Date, List<TransactionItem> transactionItems);
    }
}
