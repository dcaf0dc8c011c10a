/*
 * Declares bank account maintenance: new, default, activation, deletion with a pre-check,
 * ordering, search, fetch and save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IBankAccount
    {
        BankAccount GetNew(int OFF_Id);
        /// <summary>
        /// SetDefault returns a list rather than a bool.
        /// </summary>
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
