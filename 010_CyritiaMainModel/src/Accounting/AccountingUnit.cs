/*
 * Holds one accounting unit: the source-record ids, amounts and rule target for a single posting,
 * and the account and dimension ids chosen for it. Each chosen id has two companion properties:
 * the AccountingRule that produced it and the RuleSource it came from. The setter methods update
 * all three together so they stay consistent. Some overloads take only a RuleSource and build a
 * virtual AccountingRule from the current OFF_Id_Content and TAX_Id. Those two properties must
 * therefore be filled before such a setter is called. The tax cost and tax sales setters record
 * only an id.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Accounting
{
    public class AccountingUnit : ModelBase
    {
        /// <summary>
        /// Rule target this unit is matched against; paired with the RuleUsedFor properties when a
        /// maintainer needs to see why an account was picked.
        /// </summary>
        public ART_AccountingRuleTarget Target { get; set; }
        public int CUS_Id { get; set; }
        public int PVT_Id { get; set; }
        public int PAT_Id { get; set; }
        public int PET_Id { get; set; }
        public int MAS_Id { get; set; }
        public int PST_Id { get; set; }
        public int OFF_Id_Resource { get; set; }
        public int EMP_Id { get; set; }
        public int VHC_Id { get; set; }
        public int SCO_Id { get; set; }
        public int CON_Id { get; set; }
        public int PLI_Id { get; set; }
        public int PCC_Id { get; set; }
        public int PCC_PAE_Id { get; set; }
        public int TAX_Id { get; set; }
        public int PRI_PPT_Id { get; set; }
        public int INI_Id { get; set; }
        public int BAT_Id { get; set; }
        public int CPR_Id { get; set; }
        public int APR_Id { get; set; }
        public int REG_Id { get; set; }
        public int ROU_Id { get; set; }
        public int STY_Id { get; set; }
        public int TRA_Id { get; set; }
        public int PIT_ACR_Id { get; set; }
        public bool NoCommissionAccounting { get; set; }
        /// <summary>
        /// Standard and Customer amounts are kept in parallel pairs, and the Diff pair likewise; no
        /// code here derives one from the other.
        /// </summary>
        public decimal Amount_Standard { get; set; }
        public decimal Amount_Customer { get; set; }
        public decimal Diff_Standard { get; set; }
        public decimal Diff_Customer { get; set; }
        public decimal PRI_TaxRate { get; set; }
        /// <summary>
        /// The content office id, not OFF_Id_Resource, is the one copied into every virtual rule
        /// built by the RuleSource-only setters.
        /// </summary>
        public int OFF_Id_Content { get; set; }
        public int DEL_Id { get; set; }
        public int SHI_Id { get; set; }
        public int PAS_Id { get; set; }
        public int PEX_Id { get; set; }
        public int DEX_Id { get; set; }
        public int PIT_Id { get; set; }
        public int DEL_Id_Consignment { get; set; }
        public int SBA_Id { get; set; }
        public DateTime DEL_OrderDate { get; set; }
        /// <summary>
        /// Account ids start at 0 and only change through the setters below or by direct
        /// assignment; ACC_Id_Tax_Cost and ACC_Id_Tax_Sales have no rule or source companions.
        /// </summary>
        public int ACC_Id_Commission { get; set; }
        public int ACC_Id_Tax_Cost { get; set; }
        public int ACC_Id_Tax_Sales { get; set; }
        public int ACC_Id_Sales { get; set; }
        public int ACC_Id_Diff { get; set; }
        public int ACC_Id_Cost { get; set; }
        public int ACC_Id_Sales_Reverse { get; set; }
        public int ACC_Id_Diff_Reverse { get; set; }
        /// <summary>
        /// Fifteen dimension slots: EU1 to EU5, each for Sales, Cost and Reverse, each with its own
        /// rule and source property below.
        /// </summary>
        public int EU1_Id_Sales { get; set; }
        public int EU2_Id_Sales { get; set; }
        public int EU3_Id_Sales { get; set; }
        public int EU4_Id_Sales { get; set; }
        public int EU5_Id_Sales { get; set; }
        public int EU1_Id_Cost { get; set; }
        public int EU2_Id_Cost { get; set; }
        public int EU3_Id_Cost { get; set; }
        public int EU4_Id_Cost { get; set; }
        public int EU5_Id_Cost { get; set; }
        public int EU1_Id_Reverse { get; set; }
        public int EU2_Id_Reverse { get; set; }
        public int EU3_Id_Reverse { get; set; }
        public int EU4_Id_Reverse { get; set; }
        public int EU5_Id_Reverse { get; set; }

        /// <summary>
        /// Null until the matching setter stores a rule; SetACC_Id_Sales with RuleSource.Default
        /// deliberately leaves its rule null.
        /// </summary>
        public AccountingRule? RuleUsedFor_ACC_Id_Commission { get; set; }
        public AccountingRule? RuleUsedFor_ACC_Id_Sales { get; set; }
        public AccountingRule? RuleUsedFor_ACC_Id_Diff { get; set; }
        public AccountingRule? RuleUsedFor_ACC_Id_Cost { get; set; }
        public AccountingRule? RuleUsedFor_ACC_Id_Sales_Reverse { get; set; }
        public AccountingRule? RuleUsedFor_ACC_Id_Diff_Reverse { get; set; }
        public AccountingRule? RuleUsedFor_EU1_Id_Sales { get; set; }
        public AccountingRule? RuleUsedFor_EU2_Id_Sales { get; set; }
        public AccountingRule? RuleUsedFor_EU3_Id_Sales { get; set; }
        public AccountingRule? RuleUsedFor_EU4_Id_Sales { get; set; }
        public AccountingRule? RuleUsedFor_EU5_Id_Sales { get; set; }
        public AccountingRule? RuleUsedFor_EU1_Id_Cost { get; set; }
        public AccountingRule? RuleUsedFor_EU2_Id_Cost { get; set; }
        public AccountingRule? RuleUsedFor_EU3_Id_Cost { get; set; }
        public AccountingRule? RuleUsedFor_EU4_Id_Cost { get; set; }
        public AccountingRule? RuleUsedFor_EU5_Id_Cost { get; set; }
        public AccountingRule? RuleUsedFor_EU1_Id_Reverse { get; set; }
        public AccountingRule? RuleUsedFor_EU2_Id_Reverse { get; set; }
        public AccountingRule? RuleUsedFor_EU3_Id_Reverse { get; set; }
        public AccountingRule? RuleUsedFor_EU4_Id_Reverse { get; set; }
        public AccountingRule? RuleUsedFor_EU5_Id_Reverse { get; set; }

        /// <summary>
        /// RuleSource is an enum value type, so each of these holds the enum's default value until
        /// its setter runs.
        /// </summary>
        public RuleSource RuleSourceFor_ACC_Id_Commission { get; set; }
        public RuleSource RuleSourceFor_ACC_Id_Sales { get; set; }
        public RuleSource RuleSourceFor_ACC_Id_Diff { get; set; }
        public RuleSource RuleSourceFor_ACC_Id_Cost { get; set; }
        public RuleSource RuleSourceFor_ACC_Id_Sales_Reverse { get; set; }
        public RuleSource RuleSourceFor_ACC_Id_Diff_Reverse { get; set; }
        public RuleSource RuleSourceFor_EU1_Id_Sales { get; set; }
        public RuleSource RuleSourceFor_EU2_Id_Sales { get; set; }
        public RuleSource RuleSourceFor_EU3_Id_Sales { get; set; }
        public RuleSource RuleSourceFor_EU4_Id_Sales { get; set; }
        public RuleSource RuleSourceFor_EU5_Id_Sales { get; set; }
        public RuleSource RuleSourceFor_EU1_Id_Cost { get; set; }
        public RuleSource RuleSourceFor_EU2_Id_Cost { get; set; }
        public RuleSource RuleSourceFor_EU3_Id_Cost { get; set; }
        public RuleSource RuleSourceFor_EU4_Id_Cost { get; set; }
        public RuleSource RuleSourceFor_EU5_Id_Cost { get; set; }
        public RuleSource RuleSourceFor_EU1_Id_Reverse { get; set; }
        public RuleSource RuleSourceFor_EU2_Id_Reverse { get; set; }
        public RuleSource RuleSourceFor_EU3_Id_Reverse { get; set; }
        public RuleSource RuleSourceFor_EU4_Id_Reverse { get; set; }
        public RuleSource RuleSourceFor_EU5_Id_Reverse { get; set; }


        /// <summary>
        /// Builds the rule itself instead of taking one, so the recorded rule reflects
        /// OFF_Id_Content and TAX_Id as they are at call time. Both accepted sources put ACC_Id in
        /// PAA_ACC_Id_Delivery; only VirtualTaxCommission also carries TAX_Id.
        /// </summary>
        public void SetACC_Id_Commission(int ACC_Id, RuleSource ruleSource)
        {
            AccountingRule rule;
            switch (ruleSource)
            {
                case RuleSource.VirtualOrpCommission:
                    rule = new AccountingRule
                    {
                        OFF_Id = OFF_Id_Content,
                        PAA_ACC_Id_Delivery = ACC_Id
                    };
                    break;
                case RuleSource.VirtualTaxCommission:
                    rule = new AccountingRule
                    {
                        OFF_Id = OFF_Id_Content, 
                        TAX_Id = TAX_Id,
                        PAA_ACC_Id_Delivery = ACC_Id
                    };
                    break;
                default:
                    // Any other source throws before any property is assigned, so the previous id,
                    // rule and source stay intact.
                    throw new ArgumentOutOfRangeException(nameof(ruleSource), ruleSource, null);
            }
            // Id, rule and source are written together so a reader of
            // RuleSourceFor_ACC_Id_Commission can rely on it describing the current
            // ACC_Id_Commission.
            ACC_Id_Commission = ACC_Id;
            RuleUsedFor_ACC_Id_Commission = rule;
            RuleSourceFor_ACC_Id_Commission = ruleSource;
        }
        /// <summary>
        /// Stores only the id; no rule or source is tracked for tax accounts.
        /// </summary>
        public void SetACC_Id_Tax_Cost(int ACC_Id)
        {
            ACC_Id_Tax_Cost = ACC_Id;
        }
        public void SetACC_Id_Tax_Sales(int ACC_Id)
        {
            ACC_Id_Tax_Sales = ACC_Id;
        }
        /// <summary>
        /// Core setter that both SetACC_Id_Sales overloads end in; the caller is responsible for
        /// passing a rule that matches the source.
        /// </summary>
        public void SetACC_Id_Sales(int ACC_Id, RuleSource ruleSource, AccountingRule rule)
        {
            ACC_Id_Sales = ACC_Id;
            RuleUsedFor_ACC_Id_Sales = rule;
            RuleSourceFor_ACC_Id_Sales = ruleSource;
        }

        /// <summary>
        /// Accepts only VirtualTaxSales, which builds a rule with OFF_Id_Content, TAX_Id and ACC_Id
        /// as PAA_ACC_Id_Delivery, or Default, which records a null rule. Any other source throws
        /// ArgumentOutOfRangeException before anything changes.
        /// </summary>
        public void SetACC_Id_Sales(int ACC_Id, RuleSource ruleSource)
        {
            AccountingRule? rule;
            switch (ruleSource)
            {
                case RuleSource.VirtualTaxSales:
                    rule = new AccountingRule
                    {
                        OFF_Id = OFF_Id_Content,
                        TAX_Id = TAX_Id,
                        PAA_ACC_Id_Delivery = ACC_Id
                    };
                    break;
                case RuleSource.Default:
                    rule = null;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(ruleSource), ruleSource, null);
            }

            // Delegates so the three sales properties are always assigned in one place.
            SetACC_Id_Sales(ACC_Id, ruleSource, rule);
        }

        /// <summary>
        /// Core setter for the difference account; the two-argument overload routes through here.
        /// </summary>
        public void SetACC_Id_Diff(int ACC_Id, RuleSource ruleSource, AccountingRule rule)
        {
            ACC_Id_Diff = ACC_Id;
            RuleUsedFor_ACC_Id_Diff = rule;
            RuleSourceFor_ACC_Id_Diff = ruleSource;
        }

        /// <summary>
        /// Only VirtualTaxDiff is accepted. Unlike the sales and commission rules, the account goes
        /// into PAA_ACC_Id_Diff.
        /// </summary>
        public void SetACC_Id_Diff(int ACC_Id, RuleSource ruleSource)
        {
            AccountingRule? rule;
            switch (ruleSource)
            {
                case RuleSource.VirtualTaxDiff:
                    rule = new AccountingRule
                    {
                        OFF_Id = OFF_Id_Content,
                        TAX_Id = TAX_Id,
                        PAA_ACC_Id_Diff = ACC_Id
                    };
                    break;
                default:
                    // Throws before assignment, leaving the existing diff id, rule and source
                    // unchanged.
                    throw new ArgumentOutOfRangeException(nameof(ruleSource), ruleSource, null);
            }
            SetACC_Id_Diff(ACC_Id, ruleSource, rule);
        }
        /// <summary>
        /// Core setter for the cost account, also used by the two-argument overload.
        /// </summary>
        public void SetACC_Id_Cost(int ACC_Id, RuleSource ruleSource, AccountingRule rule)
        {
            ACC_Id_Cost = ACC_Id;
            RuleUsedFor_ACC_Id_Cost = rule;
            RuleSourceFor_ACC_Id_Cost = ruleSource;
        }
        /// <summary>
        /// Only VirtualTaxCost is accepted, and the account lands in PAA_ACC_Id_DeliveryCost. For
        /// example, with OFF_Id_Content 7 and TAX_Id 3, SetACC_Id_Cost(410, VirtualTaxCost) sets
        /// ACC_Id_Cost to 410 and records a rule {OFF_Id 7, TAX_Id 3, PAA_ACC_Id_DeliveryCost 410}.
        /// </summary>
        public void SetACC_Id_Cost(int ACC_Id, RuleSource ruleSource)
        {
            AccountingRule? rule;
            switch (ruleSource)
            {
                case RuleSource.VirtualTaxCost:
                    rule = new AccountingRule
                    {
                        OFF_Id = OFF_Id_Content,
                        TAX_Id = TAX_Id,
                        PAA_ACC_Id_DeliveryCost = ACC_Id
                    };
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(ruleSource), ruleSource, null);
            }
            SetACC_Id_Cost(ACC_Id, ruleSource, rule);
        }

        /// <summary>
        /// Reverse accounts have only this three-argument form, so the caller must always supply
        /// the rule.
        /// </summary>
        public void SetACC_Id_Sales_Reverse(int ACC_Id, RuleSource ruleSource, AccountingRule rule)
        {
            ACC_Id_Sales_Reverse = ACC_Id;
            RuleUsedFor_ACC_Id_Sales_Reverse = rule;
            RuleSourceFor_ACC_Id_Sales_Reverse = ruleSource;
        }

        /// <summary>
        /// Same pattern as the sales reverse setter: the id, rule and source are stored as given,
        /// with no validation of the source.
        /// </summary>
        public void SetACC_Id_Diff_Reverse(int ACC_Id, RuleSource ruleSource, AccountingRule rule)
        {
            ACC_Id_Diff_Reverse = ACC_Id;
            RuleUsedFor_ACC_Id_Diff_Reverse = rule;
            RuleSourceFor_ACC_Id_Diff_Reverse = ruleSource;
        }

        /// <summary>
        /// The fifteen EU setters share one pattern: store the id, the caller's rule and the
        /// source. None of them builds a virtual rule or rejects a source.
        /// </summary>
        public void SetEU1_Id_Sales(int EU1_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU1_Id_Sales = EU1_Id;
            RuleUsedFor_EU1_Id_Sales = rule;
            RuleSourceFor_EU1_Id_Sales = ruleSource;
        }
        public void SetEU2_Id_Sales(int EU2_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU2_Id_Sales = EU2_Id;
            RuleUsedFor_EU2_Id_Sales = rule;
            RuleSourceFor_EU2_Id_Sales = ruleSource;
        }
        public void SetEU3_Id_Sales(int EU3_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU3_Id_Sales = EU3_Id;
            RuleUsedFor_EU3_Id_Sales = rule;
            RuleSourceFor_EU3_Id_Sales = ruleSource;
        }
        public void SetEU4_Id_Sales(int EU4_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU4_Id_Sales = EU4_Id;
            RuleUsedFor_EU4_Id_Sales = rule;
            RuleSourceFor_EU4_Id_Sales = ruleSource;
        }
        public void SetEU5_Id_Sales(int EU5_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU5_Id_Sales = EU5_Id;
            RuleUsedFor_EU5_Id_Sales = rule;
            RuleSourceFor_EU5_Id_Sales = ruleSource;
        }
        /// <summary>
        /// Cost dimensions follow the same three-property pattern as the sales dimensions above.
        /// </summary>
        public void SetEU1_Id_Cost(int EU1_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU1_Id_Cost = EU1_Id;
            RuleUsedFor_EU1_Id_Cost = rule;
            RuleSourceFor_EU1_Id_Cost = ruleSource;
        }
        public void SetEU2_Id_Cost(int EU2_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU2_Id_Cost = EU2_Id;
            RuleUsedFor_EU2_Id_Cost = rule;
            RuleSourceFor_EU2_Id_Cost = ruleSource;
        }
        public void SetEU3_Id_Cost(int EU3_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU3_Id_Cost = EU3_Id;
            RuleUsedFor_EU3_Id_Cost = rule;
            RuleSourceFor_EU3_Id_Cost = ruleSource;
        }
        public void SetEU4_Id_Cost(int EU4_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU4_Id_Cost = EU4_Id;
            RuleUsedFor_EU4_Id_Cost = rule;
            RuleSourceFor_EU4_Id_Cost = ruleSource;
        }
        public void SetEU5_Id_Cost(int EU5_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU5_Id_Cost = EU5_Id;
            RuleUsedFor_EU5_Id_Cost = rule;
            RuleSourceFor_EU5_Id_Cost = ruleSource;
        }
        /// <summary>
        /// Reverse dimensions complete the set; each updates only its own slot and touches no sales
        /// or cost values.
        /// </summary>
        public void SetEU1_Id_Reverse(int EU1_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU1_Id_Reverse = EU1_Id;
            RuleUsedFor_EU1_Id_Reverse = rule;
            RuleSourceFor_EU1_Id_Reverse = ruleSource;
        }
        public void SetEU2_Id_Reverse(int EU2_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU2_Id_Reverse = EU2_Id;
            RuleUsedFor_EU2_Id_Reverse = rule;
            RuleSourceFor_EU2_Id_Reverse = ruleSource;
        }
        public void SetEU3_Id_Reverse(int EU3_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU3_Id_Reverse = EU3_Id;
            RuleUsedFor_EU3_Id_Reverse = rule;
            RuleSourceFor_EU3_Id_Reverse = ruleSource;
        }
        public void SetEU4_Id_Reverse(int EU4_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU4_Id_Reverse = EU4_Id;
            RuleUsedFor_EU4_Id_Reverse = rule;
            RuleSourceFor_EU4_Id_Reverse = ruleSource;
        }
        public void SetEU5_Id_Reverse(int EU5_Id, RuleSource ruleSource, AccountingRule rule)
        {
            EU5_Id_Reverse = EU5_Id;
            RuleUsedFor_EU5_Id_Reverse = rule;
            RuleSourceFor_EU5_Id_Reverse = ruleSource;
        }
    }
}
