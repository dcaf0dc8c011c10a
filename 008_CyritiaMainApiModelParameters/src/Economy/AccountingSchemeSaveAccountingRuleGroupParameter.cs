/*
 * Carries OFF_Id, a PAE_Id typed as PAE_PriceAccountingType, and one AccountingRuleGroup held in
 * model, null until set.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class AccountingSchemeSaveAccountingRuleGroupParameter
    {
        public int OFF_Id { get; set; }
        public PAE_PriceAccountingType PAE_Id { get; set; }
        public AccountingRuleGroup model { get; set; }
    }
}
