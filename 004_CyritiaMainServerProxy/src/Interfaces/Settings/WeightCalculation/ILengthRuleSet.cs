/*
 * Declares server-proxy calls for LengthRuleSet records: the transaction trio, create, search with
 * an activeOnly flag, single lookup, save, ordering, delete checks and activation.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.WeightCalculation
{
    public interface ILengthRuleSet
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        LengthRuleSet GetNew(int OFF_Id);
        List<LengthRuleSet> Search(int OFF_Id, bool activeOnly);
        LengthRuleSet GetSingle(int OFF_Id, int LRS_Id);
        /// <summary>
        /// Save takes the model as lrs and returns void.
        /// </summary>
        void Save(LengthRuleSet lrs);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool CheckDelete(int OFF_Id, int LRS_Id);
        bool Delete(int OFF_Id, int LRS_Id);
        bool SetActive(int OFF_Id, int LRS_Id, bool active);
    }
}
