/*
 * Declares AccountingProject maintenance for one OFF_Id: a new model, activation, delete check and
 * delete, search, load, save, and reordering by step or alphabetically. Unlike the account and
 * bank account interfaces, it has no SetDefault.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface IAccountingProject
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();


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
