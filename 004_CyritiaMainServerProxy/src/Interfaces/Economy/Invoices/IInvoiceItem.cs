/*
 * Declares office-scoped InvoiceItem management with transaction control. Unlike the economic-unit
 * and group contracts, it has no SetDefault member; single-record calls use OFF_Id with INI_Id.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;

    public interface IInvoiceItem
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        InvoiceItem GetNew(int OFF_Id);

        /// <summary>
        /// GetSingle needs both OFF_Id and INI_Id, so an item is looked up within an office rather
        /// than by INI_Id alone.
        /// </summary>
        InvoiceItem GetSingle(int OFF_Id, int INI_Id);

        List<InvoiceItem> Search(int OFF_Id, bool activeOnly);

        void Save(InvoiceItem mod);

        bool ChangeOrder(int OFF_Id, int INI_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool SetActive(int OFF_Id, int INI_Id, bool INI_Active);

        bool CheckDelete(int OFF_Id, int INI_Id);

        bool Delete(int OFF_Id, int INI_Id);
    }
}
