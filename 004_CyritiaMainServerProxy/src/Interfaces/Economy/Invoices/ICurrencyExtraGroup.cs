/*
 * Declares transaction control plus office-scoped management of CurrencyExtraGroup records. This
 * covers creation, default selection, activation, deletion checks, ordering, search, lookup and
 * saving, with CEG_Id naming the single record.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;

    public interface ICurrencyExtraGroup
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        CurrencyExtraGroup GetNew(int OFF_Id);

        List<CurrencyExtraGroup> SetDefault(int OFF_Id, int CEG_Id);

        bool SetActive(int OFF_Id, int CEG_Id, bool CEG_Active);

        /// <summary>
        /// CheckDelete has the same parameters and bool result as Delete, so a caller can query a
        /// CEG_Id separately before calling Delete.
        /// </summary>
        bool CheckDelete(int OFF_Id, int CEG_Id);

        bool Delete(int OFF_Id, int CEG_Id);

        bool ChangeOrder(int OFF_Id, int CEG_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<CurrencyExtraGroup> Search(int OFF_Id, bool activeOnly);

        CurrencyExtraGroup GetSingle(int OFF_Id, int CEG_Id);

        void Save(CurrencyExtraGroup mod);
    }
}
