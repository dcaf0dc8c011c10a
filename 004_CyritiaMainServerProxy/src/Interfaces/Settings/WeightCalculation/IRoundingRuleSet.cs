using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings.WeightCalculation
{
    /// <summary>
    /// Declares server-proxy calls for RoundingRuleSet records, matching ILengthRuleSet member for
    /// member except for Search.
    /// </summary>
    public interface IRoundingRuleSet
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        RoundingRuleSet GetNew(int OFF_Id);
        /// <summary>
        /// Search takes only OFF_Id and has no activeOnly flag, unlike ILengthRuleSet.Search.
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
