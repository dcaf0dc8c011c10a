/*
 * Declares accounting project maintenance: new, activation, deletion with a pre-check, search,
 * fetch, save and ordering.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IAccountingProject
    {
        /// <summary>
        /// Unlike IAccount, there is no SetDefault here.
        /// </summary>
        AccountingProject GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int APR_Id, bool APR_Active);
        bool CheckDelete(int OFF_Id, int APR_Id);
        bool Delete(int OFF_Id, int APR_Id);
        List<AccountingProject> Search(int OFF_Id, bool activeOnly);
        AccountingProject GetSingle(int OFF_Id, int APR_Id);
        void Save(AccountingProject mod);
        bool ChangeOrder(int OFF_Id, int APR_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
