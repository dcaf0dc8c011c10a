/*
 * Declares the bank register: blank model, default and active flags, guarded deletion, ordering,
 * search, single fetch and save. Every member takes OFF_Id except Save, which takes the Bank
 * model.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    public interface IBank
    {
        Bank GetNew(int OFF_Id);
        /// <summary>
        /// Returns List&lt;Bank&gt; rather than the bool that SetActive returns.
        /// </summary>
        List<Bank> SetDefault(int OFF_Id, int BAN_Id);
        bool SetActive(int OFF_Id, int BAN_Id, bool BAN_Active);
        /// <summary>
        /// CheckDelete and Delete are separate members with the same parameters, so a caller can
        /// query before deleting.
        /// </summary>
        bool CheckDelete(int OFF_Id, int BAN_Id);
        bool Delete(int OFF_Id, int BAN_Id);
        bool ChangeOrder(int OFF_Id, int BAN_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Bank> Search(int OFF_Id, bool activeOnly);
        Bank GetSingle(int OFF_Id, int BAN_Id);
        void Save(Bank mod);
    }
}
