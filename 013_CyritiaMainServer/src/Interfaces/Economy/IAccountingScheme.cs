/*
 * Declares accounting scheme maintenance plus rule handling grouped by PAE_PriceAccountingType.
 * Members use the generic itemId or Id rather than a prefixed id.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IAccountingScheme
    {
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int itemId, bool up);
        bool CheckDelete(int OFF_Id, int itemId);
        bool Delete(int OFF_Id, int itemId);
        bool SetActive(int OFF_Id, int itemId, bool active);
        void Save(AccountingScheme model);
        /// <summary>
        /// Returns an int, with nullable passed alongside the rule.
        /// </summary>
        int SaveAccountingRule(AccountingRule model, bool nullable);
        AccountingScheme GetNew(int OFF_Id);
        /// <summary>
        /// Takes showInactive, the opposite sense of the activeOnly flag used by sibling
        /// interfaces.
        /// </summary>
        IEnumerable<AccountingScheme> Search(int OFF_Id, bool showInactive);
        AccountingScheme GetSingle(int OFF_Id, int Id);
        /// <summary>
        /// Reads and writes rule groups keyed by a parent id or the office, together with PAE_Id.
        /// </summary>
        AccountingRuleGroup GetRulesFromParent(int OFF_Id, int ParentId, PAE_PriceAccountingType PAE_Id);
        bool SaveAccountingRuleGroup(int OFF_Id, PAE_PriceAccountingType PAE_Id, AccountingRuleGroup model);
        List<AccountingScheme> SetDefault(int OFF_Id, int ASC_Id);
    }
}
