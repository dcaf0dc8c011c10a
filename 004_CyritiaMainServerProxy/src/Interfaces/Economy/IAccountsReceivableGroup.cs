/*
 * Declares AccountsReceivableGroup maintenance for one OFF_Id: a new model, default selection
 * returning the full list, activation, delete check and delete, and reordering by step or
 * alphabetically. It also offers search, load and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface IAccountsReceivableGroup
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        AccountsReceivableGroup GetNew(int OFF_Id);

        List<AccountsReceivableGroup> SetDefault(int OFF_Id, int ARG_Id);

        bool SetActive(int OFF_Id, int ARG_Id, bool ARG_Active);

        bool CheckDelete(int OFF_Id, int ARG_Id);

        bool Delete(int OFF_Id, int ARG_Id);

        bool ChangeOrder(int OFF_Id, int ARG_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<AccountsReceivableGroup> Search(int OFF_Id, bool activeOnly);

        AccountsReceivableGroup GetSingle(int OFF_Id, int ARG_Id);

        void Save(AccountsReceivableGroup mod);

    }

}
