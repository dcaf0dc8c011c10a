/*
 * Declares BankAccount maintenance for one OFF_Id with the same members as the receivables group
 * interface. These are new, default, activate, delete check, delete, reorder, alphabetic reorder,
 * search, load and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface IBankAccount
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        BankAccount GetNew(int OFF_Id);

        List<BankAccount> SetDefault(int OFF_Id, int BAA_Id);

        bool SetActive(int OFF_Id, int BAA_Id, bool BAA_Active);

        bool CheckDelete(int OFF_Id, int BAA_Id);

        bool Delete(int OFF_Id, int BAA_Id);

        bool ChangeOrder(int OFF_Id, int BAA_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<BankAccount> Search(int OFF_Id, bool activeOnly);

        BankAccount GetSingle(int OFF_Id, int BAA_Id);

        void Save(BankAccount mod);

    }

}
