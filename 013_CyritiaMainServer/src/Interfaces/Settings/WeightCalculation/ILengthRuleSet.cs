/*
 * Manages an office's length rule sets with new, search, single, save, activate, order and delete
 * members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.WeightCalculation
{
    public interface ILengthRuleSet
    {
        LengthRuleSet GetNew(int OFF_Id);
        /// <summary>
        /// Takes an activeOnly flag, which the rounding rule set search has no counterpart for.
        /// </summary>
        List<LengthRuleSet> Search(int OFF_Id, bool activeOnly);
        LengthRuleSet GetSingle(int OFF_Id, int LRS_Id);
        void Save(LengthRuleSet lrs);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool CheckDelete(int OFF_Id, int LRS_Id);
        bool Delete(int OFF_Id, int LRS_Id);
        bool SetActive(int OFF_Id, int LRS_Id, bool active);
    }
}
