/*
 * Declares AccountingScheme maintenance with the usual reorder, delete, activate, save, new,
 * search, single-load and default calls. For rules, it saves one AccountingRule with a nullable
 * flag and loads or saves an AccountingRuleGroup under a PAE_PriceAccountingType. Search returns
 * an IEnumerable and takes showInactive, where its siblings return a List and take activeOnly.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy
{
    public interface IAccountingScheme
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool ChangeOrder(int OFF_Id, int itemId, bool up);

        bool CheckDelete(int OFF_Id, int itemId);

        bool Delete(int OFF_Id, int itemId);

        bool SetActive(int OFF_Id, int itemId, bool active);

        void Save(AccountingScheme model);

        int SaveAccountingRule(AccountingRule model, bool nullable);

        AccountingScheme GetNew(int OFF_Id);

        IEnumerable<AccountingScheme> Search(int OFF_Id, bool showInactive);

        AccountingScheme GetSingle(int OFF_Id, int Id);

        AccountingRuleGroup GetRulesFromParent(int OFF_Id, int ParentId, PAE_PriceAccountingType PAE_Id);

        bool SaveAccountingRuleGroup(int OFF_Id, PAE_PriceAccountingType PAE_Id, AccountingRuleGroup model);

        List<AccountingScheme> SetDefault(int OFF_Id, int ASC_Id);
    }

}
