/*
 * Bundles the four rule slots of one owner (Delivery, AddService, Expense and DirectExpense) and
 * applies copy handling to the filled ones.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Cyritia.Main.Model;

public class AccountingRuleGroup
{
    public AccountingRule Delivery { get; set; }
    public AccountingRule AddService { get; set; }
    public AccountingRule Expense { get; set; }
    public AccountingRule DirectExpense { get; set; }

    /// <summary>
    /// Left out of JSON; each read builds a new list in the order Delivery, AddService, Expense,
    /// DirectExpense, leaving out null slots.
    /// </summary>
    [JsonIgnore]
    public List<AccountingRule> AllNotNull
    {
        get
        {
            List<AccountingRule> ret = new List<AccountingRule>();
            if (Delivery != null)
            {
                ret.Add(Delivery);
            }
            if (AddService != null)
            {
                ret.Add(AddService);
            }
            if (Expense != null)
            {
                ret.Add(Expense);
            }
            if (DirectExpense != null)
            {
                ret.Add(DirectExpense);
            }
            return ret;
        }
    }

    public void PostCopyActions()
    {
        // Rules with ACR_Id 0 are skipped, so their price groups are not reset either.
        foreach (AccountingRule acr in AllNotNull.Where(acr => acr.ACR_Id != 0))
        {
            acr.PostCopyActions();
        }
    }

    /// <summary>
    /// Object initializers run after the AccountingRule constructor, so these ART ids replace its
    /// Delivery default; DirectExpense gets 4 and Expense gets 3.
    /// </summary>
    public static AccountingRuleGroup GetNewEmpty()
    {
        return new AccountingRuleGroup
        {
            Delivery = new AccountingRule { ACR_ART_Id = 1 },
            AddService = new AccountingRule { ACR_ART_Id = 2 },
            DirectExpense = new AccountingRule { ACR_ART_Id = 4 },
            Expense = new AccountingRule { ACR_ART_Id = 3 }
        };
    }
}
