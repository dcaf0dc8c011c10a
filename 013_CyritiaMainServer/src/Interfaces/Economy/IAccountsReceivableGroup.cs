/*
 * Declares receivables group maintenance following the same pattern as IAccount, without name
 * check or export.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IAccountsReceivableGroup
    {
        AccountsReceivableGroup GetNew(int OFF_Id);
        /// <summary>
        /// Returns the refreshed list after the default changes.
        /// </summary>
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
