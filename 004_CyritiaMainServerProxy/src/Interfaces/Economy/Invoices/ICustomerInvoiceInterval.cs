/*
 * Declares office-scoped management of CustomerInvoiceInterval records next to Begin, Commit and
 * Rollback. Single-record methods take OFF_Id and CII_Id, and Save takes the whole model.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;

    public interface ICustomerInvoiceInterval
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        bool ChangeOrder(int OFF_Id, int CII_Id, bool Up);

        CustomerInvoiceInterval GetNew(int OFF_Id);

        List<CustomerInvoiceInterval> SetDefault(int OFF_Id, int CII_Id);

        /// <summary>
        /// CII_Active is passed explicitly, so this one call covers both activating and
        /// deactivating a CII_Id.
        /// </summary>
        bool SetActive(int OFF_Id, int CII_Id, bool CII_Active);

        bool CheckDelete(int OFF_Id, int CII_Id);

        bool Delete(int OFF_Id, int CII_Id);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<CustomerInvoiceInterval> Search(int OFF_Id, bool activeOnly);

        CustomerInvoiceInterval GetSingle(int OFF_Id, int CII_Id);

        void Save(CustomerInvoiceInterval mod);
    }
}
