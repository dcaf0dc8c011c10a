/*
 * Manages an office's rounding rule sets with new, search, single, save, activate, order and
 * delete members.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Settings.WeightCalculation
{
    public interface IRoundingRuleSet
    {
        RoundingRuleSet GetNew(int OFF_Id);
        /// <summary>
        /// Search takes only the office id, with no activeOnly flag.
        /// </summary>
        List<RoundingRuleSet> Search(int OFF_Id);
        RoundingRuleSet GetSingle(int OFF_Id, int RRS_Id);
        void Save(RoundingRuleSet rrs);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool CheckDelete(int OFF_Id, int RRS_Id);
        bool Delete(int OFF_Id, int RRS_Id);
        bool SetActive(int OFF_Id, int RRS_Id, bool active);
    }
}
