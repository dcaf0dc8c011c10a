/*
 * Represents one line of a ledger transaction: an account, a Debet or Credit amount with optional
 * customer-side amounts, and ids that tie the line to a tax, EU1_Id to EU5_Id and many related
 * records. SetACC_Id and SetEU1_Id to SetEU5_Id each assign an id together with the AccountingRule
 * and RuleSource that produced it. This keeps each id in step with the record of where it came
 * from, and that record is held in memory only. ToString gives a one-line summary for debugging.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Model.Accounting;

public class TransactionItem : ModelBase
{
    #region Properties

    public int SIT_Id { get; set; }
    public int ACC_Id { get; set; }
    public int TAX_Id { get; set; }
    public int REG_Id { get; set; }
    public int EU1_Id { get; set; }
    public int EU2_Id { get; set; }
    public int EU3_Id { get; set; }
    public int EU4_Id { get; set; }
    public int EU5_Id { get; set; }
    public int INH_Id { get; set; }
    public int POC_Id { get; set; }
    public int SBI_Id { get; set; }
    public int REC_Id { get; set; }
    public int OFF_Id_Content { get; set; }
    public int DEL_Id { get; set; }
    public int SHI_Id { get; set; }
    public int PAS_Id { get; set; }
    public int PEX_Id { get; set; }
    public int DEX_Id { get; set; }
    public int PIT_Id { get; set; }
    public int DEL_Id_Consignment { get; set; }
    public int SBA_Id { get; set; }
    public int USR_Id { get; set; }
    public int CUR_Id_Customer { get; set; }
    /// <summary>
    /// Both sides default to 0, so a line with only one side set reads as zero on the other.
    /// </summary>
    public decimal Debet { get; set; } = 0;
    public decimal Credit { get; set; } = 0;
    public string Comment { get; set; } = string.Empty;
    /// <summary>
    /// These are nullable and default to null, which lets ToString tell an unset customer amount
    /// apart from a customer amount of 0.
    /// </summary>
    public decimal? Debet_Customer { get; set; } = null;
    public decimal? Credit_Customer { get; set; } = null;

    public AccountingUnit AccountingUnit { get; set; }

    #endregion

    #region Constructors

    public TransactionItem()
    {
    }

    /// <summary>
    /// Sets only ACC_Id. RuleUsedFor_ACC_Id stays null and RuleSourceFor_ACC_Id stays None, so a
    /// line built this way records no rule for its account.
    /// </summary>
    public TransactionItem(int ACC_Id)
    {
        this.ACC_Id = ACC_Id;
    }

    #endregion

    #region Methods

    /// <summary>
    /// Writes all three together. Assigning the ACC_Id property directly leaves the earlier rule
    /// and source in place, so the two can then disagree.
    /// </summary>
    public void SetACC_Id(int id, AccountingRule rule, RuleSource ruleSource)
    {
        ACC_Id = id;
        RuleUsedFor_ACC_Id = rule;
        RuleSourceFor_ACC_Id = ruleSource;
    }

    /// <summary>
    /// SetEU2_Id to SetEU5_Id follow the same pattern, each writing only its own id, rule and
    /// source.
    /// </summary>
    public void SetEU1_Id(int id, AccountingRule rule, RuleSource ruleSource)
    {
        EU1_Id = id;
        RuleUsedFor_EU1_Id = rule;
        RuleSourceFor_EU1_Id = ruleSource;
    }

    public void SetEU2_Id(int id, AccountingRule rule, RuleSource ruleSource)
    {
        EU2_Id = id;
        RuleUsedFor_EU2_Id = rule;
        RuleSourceFor_EU2_Id = ruleSource;
    }

    public void SetEU3_Id(int id, AccountingRule rule, RuleSource ruleSource)
    {
        EU3_Id = id;
        RuleUsedFor_EU3_Id = rule;
        RuleSourceFor_EU3_Id = ruleSource;
    }

    public void SetEU4_Id(int id, AccountingRule rule, RuleSource ruleSource)
    {
        EU4_Id = id;
        RuleUsedFor_EU4_Id = rule;
        RuleSourceFor_EU4_Id = ruleSource;
    }

    public void SetEU5_Id(int id, AccountingRule rule, RuleSource ruleSource)
    {
        EU5_Id = id;
        RuleUsedFor_EU5_Id = rule;
        RuleSourceFor_EU5_Id = ruleSource;
    }

    #endregion

    // Hulpfunctie voor debug purpose
    public override string ToString()
    {
        // For example, Debet 100, Debet_Customer 110, Credit 0 and Credit_Customer null give "ACC
        // 5 Debet 100 (110) Credit 0 SIT …" for ACC_Id 5.
        string debetCustomer = Debet_Customer.HasValue ? $" ({Debet_Customer.Value})" : string.Empty;
        string creditCustomer = Credit_Customer.HasValue ? $" ({Credit_Customer.Value})" : string.Empty;

        // SIT_Id is cast to SIT_SalesLedgerTransactionItemType, so a defined value prints its
        // member name and an undefined value prints as the plain number.
        return $"ACC {ACC_Id} Debet {Debet}{debetCustomer} Credit {Credit}{creditCustomer} SIT {(SIT_SalesLedgerTransactionItemType)SIT_Id}";

    }

    #region Rule metadata (in-memory only, not persisted)

    /// <summary>
    /// These are null for the rules and None for the sources until the matching Set… method runs.
    /// </summary>
    public AccountingRule RuleUsedFor_ACC_Id { get; set; }
    public AccountingRule RuleUsedFor_EU1_Id { get; set; }
    public AccountingRule RuleUsedFor_EU2_Id { get; set; }
    public AccountingRule RuleUsedFor_EU3_Id { get; set; }
    public AccountingRule RuleUsedFor_EU4_Id { get; set; }
    public AccountingRule RuleUsedFor_EU5_Id { get; set; }

    public RuleSource RuleSourceFor_ACC_Id { get; set; }
    public RuleSource RuleSourceFor_EU1_Id { get; set; }
    public RuleSource RuleSourceFor_EU2_Id { get; set; }
    public RuleSource RuleSourceFor_EU3_Id { get; set; }
    public RuleSource RuleSourceFor_EU4_Id { get; set; }
    public RuleSource RuleSourceFor_EU5_Id { get; set; }

    #endregion
}
