/*
 * Holds one accounting scheme read from a DataRow, with its account and fee group ids. The three
 * fee groups, the rule list and the default rule group are not read from the row and stay as the
 * constructor left them.
 */
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Model;

public class AccountingScheme : ModelBase
{
    public int ASC_Id { get; set; }

    public int ASC_ACC_Id_DirectExpense { get; set; }
    public int ASC_ACC_Id_RoundAmount { get; set; }

    public int ASC_PAG_Id_AdminFee { get; set; }
    public int ASC_PAG_Id_ReminderFee { get; set; }
    public int ASC_PAG_Id_LatePaymentInterest { get; set; }
    public int ASC_Order { get; set; }

    public string ASC_Name { get; set; }
    public string ASC_Descr { get; set; }

    public PriceAccountingGroup AdminFee { get; set; }
    public PriceAccountingGroup ReminderFee { get; set; }
    public PriceAccountingGroup LatePaymentInterest { get; set; }
    public List<AccountingRule> AccountingRules { get; set; }
    public AccountingRuleGroup DefaultAccountingRules { get; set; }
    /// <summary>
    /// Starts active with empty texts and an empty rule list; the three fee groups and
    /// DefaultAccountingRules stay null.
    /// </summary>
    public AccountingScheme()
    {
        ASC_Name = "";
        ASC_Descr = "";
        
        AccountingRules = new List<AccountingRule>();

        IsActive = true;
    }

    public void Load(DataRow dr)
    {
        OFF_Id = (int)dr["OFF_Id"];
        ASC_Id = (int)dr["ASC_Id"];
        // These two account ids, ASC_Order and both texts are cast directly, so a DBNull in any of
        // those columns throws InvalidCastException.
        ASC_ACC_Id_DirectExpense = (int)dr["ASC_ACC_Id_DirectExpense"];
        ASC_ACC_Id_RoundAmount = (int)dr["ASC_ACC_Id_RoundAmount"];
        ASC_PAG_Id_AdminFee = Util.CheckForNullInteger(dr["ASC_PAG_Id_AdminFee"]);
        ASC_PAG_Id_ReminderFee = Util.CheckForNullInteger(dr["ASC_PAG_Id_ReminderFee"]);
        ASC_PAG_Id_LatePaymentInterest = Util.CheckForNullInteger(dr["ASC_PAG_Id_LatePaymentInterest"]);
        ASC_Order = (int)dr["ASC_Order"];
        ASC_Name = (string)dr["ASC_Name"];
        ASC_Descr = (string)dr["ASC_Descr"];
        // Convert.ToBoolean also accepts a numeric value, where 1 gives true and 0 gives false,
        // while the cast on the next line needs a real bool.
        IsDefault = System.Convert.ToBoolean(dr["ASC_Default"]);
        IsActive = (bool)dr["ASC_Active"];
    }
}
