/*
 * Every read and write runs through a named stored procedure on the injected IDatabaseAccess; this
 * class builds no SQL of its own. On reads, schemes are loaded from table 0, and rule results are
 * assembled by LoadAccountingRules into groups of four rule slots, each slot holding up to seven
 * price accounting groups with their accounts. On writes the order runs from the inside out: a
 * scheme is saved first to get its id, then each rule's price accounting groups, then the rule row
 * that refers to those ids. Each public data method carries a MethodAccess attribute naming the
 * access object and, for changes, the required level.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy
{
    /// <summary>
    /// Data access for accounting schemes and the accounting rules that registers carry. The other
    /// register classes build one of these to load and save their rule groups. A rule result comes
    /// as three tables from a given index: the rules, their price accounting groups, and the
    /// accounts of those groups.
    /// </summary>
    public class AccountingScheme : IEditorDataAccess, IAccountingScheme, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Assigned in the constructor and not used anywhere in this class.
        /// </summary>
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Exposes the same instance the methods use, so a caller can run its own calls against
        /// that connection.
        /// </summary>
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public AccountingScheme(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Touches no database. The empty rule group gives an editor all four rule slots to fill.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules)]
        public Model.AccountingScheme GetNew(int OFF_Id)
        {
            return new Model.AccountingScheme { OFF_Id = OFF_Id, DefaultAccountingRules = AccountingRuleGroup.GetNewEmpty() };
        }

        /// <summary>
        /// Returns the scheme list as it stands after the default has moved.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Insert)]
        public List<Model.AccountingScheme> SetDefault(int OFF_Id, int ASC_Id)
        {
            // activeOnly is false in the reload, so inactive schemes appear in the returned list
            // too.
            _databaseAccess.ExecuteNonQuery("k2_asc_set_default", "OFF_Id", OFF_Id, "ASC_Id", ASC_Id);
            return LoadAll(OFF_Id, false);
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Insert)]
        public bool SetActive(int OFF_Id, int ASC_Id, bool ASC_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_asc_set_active", "OFF_Id", OFF_Id, "ASC_Id", ASC_Id, "ASC_Active", ASC_Active);
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int ASC_Id)
        {
            // The scalar is turned into an int and compared with 0, so deletion is allowed only
            // for a result of exactly 0; a result of 3, for example, gives false.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_asc_check_delete", "OFF_Id", OFF_Id, "ASC_Id", ASC_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int ASC_Id)
        {
            // Delete does not call CheckDelete itself; callers that want that check must call it
            // first.
            return _databaseAccess.ExecuteNonQuery("k2_asc_delete", "OFF_Id", OFF_Id, "ASC_Id", ASC_Id);
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Maintenance)]
        public bool ChangeOrder(int OFF_Id, int ASC_Id, bool Up)
        {
            // Up picks the direction of a single move of this scheme.
            return _databaseAccess.ExecuteNonQuery("k2_asc_change_order", "OFF_Id", OFF_Id, "ASC_Id", ASC_Id, "Up", Up);
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Maintenance)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // Falling picks descending instead of ascending name order.
            return _databaseAccess.ExecuteNonQuery("k2_asc_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
        }

        /// <summary>
        /// showInactive true lists the inactive schemes too.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules)]
        public IEnumerable<Model.AccountingScheme> Search(int OFF_Id, bool showInactive)
        {
            // The flag is inverted on the way in: showInactive true becomes activeOnly false, so
            // no filter is applied.
            return LoadAll(OFF_Id, !showInactive);
        }

        /// <summary>
        /// Reads table 0 only and builds one model per row, keeping row order. An empty table gives
        /// an empty list.
        /// </summary>
        private List<Model.AccountingScheme> LoadAll(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_asc_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            List<Model.AccountingScheme> list = new List<Model.AccountingScheme>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.AccountingScheme mod = new Model.AccountingScheme();
                mod.Load(dr);
                list.Add(mod);
            }
            return list;
        }

        /// <summary>
        /// Table 0 holds the scheme, the scheme's own rules follow from table 1. Id 0 gives a new
        /// scheme with an empty rule group.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules)]
        public Model.AccountingScheme GetSingle(int OFF_Id, int Id)
        {
            // Id 0 never reaches the database.
            if (Id == 0)
                return GetNew(OFF_Id);

            DataSet ds = _databaseAccess.ExecuteDataSet("k2_asc_get_single", "OFF_Id", OFF_Id, "ASC_Id", Id);
            Model.AccountingScheme mod = new Model.AccountingScheme();
            // The id must exist, because Rows[0] has no fallback for an empty table.
            mod.Load(ds.Tables[0].Rows[0]);
            // Index 1 means tables 1, 2 and 3 hold the rules, their groups and the accounts.
            mod.DefaultAccountingRules = LoadFirstAccountingRules(OFF_Id, ds, 1);
            return mod;
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Insert)]
        [ReferenceIdValue]
        public void Save(Model.AccountingScheme model)
        {
            // The (int) cast unboxes the scalar, so the procedure must return an int. The result
            // becomes ASC_Id, which the ReferenceIdValue mark hands back to the caller.
            model.ASC_Id = (int)_databaseAccess.ExecuteScalar("k2_asc_save",
                "OFF_Id", model.OFF_Id,
                "ASC_Id", model.ASC_Id,
                "ASC_ACC_Id_DirectExpense", model.ASC_ACC_Id_DirectExpense,
                "ASC_ACC_Id_RoundAmount", model.ASC_ACC_Id_RoundAmount,
                "ASC_PAG_Id_AdminFee", _databaseAccess.NullIfZeroOrEmpty(model.ASC_PAG_Id_AdminFee),
                "ASC_PAG_Id_ReminderFee", _databaseAccess.NullIfZeroOrEmpty(model.ASC_PAG_Id_ReminderFee),
                "ASC_PAG_Id_LatePaymentInterest", _databaseAccess.NullIfZeroOrEmpty(model.ASC_PAG_Id_LatePaymentInterest),
                "ASC_Name", model.ASC_Name,
                "ASC_Descr", model.ASC_Descr);

            // Rules are saved after the scheme row because they need its id as their parent. A
            // model without a rule group saves only the scheme row.
            if (model.DefaultAccountingRules != null)
            {
                foreach (Model.AccountingRule rule in model.DefaultAccountingRules.AllNotNull)
                    rule.SetParentId(model.ASC_Id, PAE_PriceAccountingType.AccountingScheme);
                SaveAccountingRuleGroup(model.OFF_Id, PAE_PriceAccountingType.AccountingScheme, model.DefaultAccountingRules);
            }
        }

        /// <summary>
        /// Saves the rule's price accounting groups first, so the rule can point at their ids.
        /// With nullable set, an owner or account id of 0 is sent as null. Returns the rule id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Insert)]
        public int SaveAccountingRule(Model.AccountingRule model, bool nullable)
        {
            // Applies only to the owner and account ids below. ACR_ART_Id, ACR_OFF_Id_Resource,
            // ACR_Order, ACR_Name and ACR_Active are always sent unchanged. With nullable false, a
            // 0 is sent as 0.
            object Id(int value) => nullable ? _databaseAccess.NullIfZeroOrEmpty(value) : value;

            // A separate data access object for price accounting groups, built on the same
            // database access.
            AccountingGroup accountingGroup = new AccountingGroup(_databaseAccess);
            // Each of the seven group slots is saved before the rule row, and the returned id is
            // written into the model. That way the k2_acr_save call below sends the current group
            // ids.
            model.ACR_PAG_Id_Delivery = SaveGroup(accountingGroup, model.OFF_Id, model.Delivery, model.ACR_PAG_Id_Delivery);
            model.ACR_PAG_Id_FuelExtra = SaveGroup(accountingGroup, model.OFF_Id, model.FuelExtra, model.ACR_PAG_Id_FuelExtra);
            model.ACR_PAG_Id_CurrencyExtra = SaveGroup(accountingGroup, model.OFF_Id, model.CurrencyExtra, model.ACR_PAG_Id_CurrencyExtra);
            model.ACR_PAG_Id_Diff = SaveGroup(accountingGroup, model.OFF_Id, model.Diff, model.ACR_PAG_Id_Diff);
            model.ACR_PAG_Id_DeliveryCost = SaveGroup(accountingGroup, model.OFF_Id, model.DeliveryCost, model.ACR_PAG_Id_DeliveryCost);
            model.ACR_PAG_Id_FuelExtraCost = SaveGroup(accountingGroup, model.OFF_Id, model.FuelExtraCost, model.ACR_PAG_Id_FuelExtraCost);
            model.ACR_PAG_Id_CurrencyExtraCost = SaveGroup(accountingGroup, model.OFF_Id, model.CurrencyExtraCost, model.ACR_PAG_Id_CurrencyExtraCost);

            // Unlike Save, the scalar goes through CheckForNullInteger rather than a cast, so the
            // result is not unboxed directly.
            model.ACR_Id = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_acr_save",
            "OFF_Id", model.OFF_Id,
            "ACR_Id", model.ACR_Id,
            "ACR_ART_Id", model.ACR_ART_Id,
            "ACR_PAE_Id", Id(model.ACR_PAE_Id),
            "ACR_ASC_Id", Id(model.ACR_ASC_Id),
            "ACR_PAG_Id_Delivery", Id(model.ACR_PAG_Id_Delivery),
            "ACR_PAG_Id_FuelExtra", Id(model.ACR_PAG_Id_FuelExtra),
            "ACR_PAG_Id_CurrencyExtra", Id(model.ACR_PAG_Id_CurrencyExtra),
            "ACR_PAG_Id_Diff", Id(model.ACR_PAG_Id_Diff),
            "ACR_ACC_Id_DirectExpense", Id(model.ACR_ACC_Id_DirectExpense),
            "ACR_PAG_Id_DeliveryCost", Id(model.ACR_PAG_Id_DeliveryCost),
            "ACR_PAG_Id_FuelExtraCost", Id(model.ACR_PAG_Id_FuelExtraCost),
            "ACR_PAG_Id_CurrencyExtraCost", Id(model.ACR_PAG_Id_CurrencyExtraCost),
            "ACR_ACC_Id_DeliveryInternal", Id(model.ACR_ACC_Id_DeliveryInternal),
            "ACR_ACC_Id_FuelExtraInternal", Id(model.ACR_ACC_Id_FuelExtraInternal),
            "ACR_ACC_Id_CurrencyExtraInternal", Id(model.ACR_ACC_Id_CurrencyExtraInternal),
            "ACR_ACC_Id_DiffInternal", Id(model.ACR_ACC_Id_DiffInternal),
            "ACR_ACC_Id_DeliveryInternalReverse", Id(model.ACR_ACC_Id_DeliveryInternalReverse),
            "ACR_ACC_Id_FuelExtraInternalReverse", Id(model.ACR_ACC_Id_FuelExtraInternalReverse),
            "ACR_ACC_Id_CurrencyExtraInternalReverse", Id(model.ACR_ACC_Id_CurrencyExtraInternalReverse),
            "ACR_ACC_Id_DiffInternalReverse", Id(model.ACR_ACC_Id_DiffInternalReverse),
            "ACR_EU1_Id", Id(model.ACR_EU1_Id),
            "ACR_EU2_Id", Id(model.ACR_EU2_Id),
            "ACR_EU3_Id", Id(model.ACR_EU3_Id),
            "ACR_EU4_Id", Id(model.ACR_EU4_Id),
            "ACR_EU5_Id", Id(model.ACR_EU5_Id),
            "ACR_EU1_IdCost", Id(model.ACR_EU1_IdCost),
            "ACR_EU2_IdCost", Id(model.ACR_EU2_IdCost),
            "ACR_EU3_IdCost", Id(model.ACR_EU3_IdCost),
            "ACR_EU4_IdCost", Id(model.ACR_EU4_IdCost),
            "ACR_EU5_IdCost", Id(model.ACR_EU5_IdCost),
            "ACR_EU1_IdInternal", Id(model.ACR_EU1_IdInternal),
            "ACR_EU2_IdInternal", Id(model.ACR_EU2_IdInternal),
            "ACR_EU3_IdInternal", Id(model.ACR_EU3_IdInternal),
            "ACR_EU4_IdInternal", Id(model.ACR_EU4_IdInternal),
            "ACR_EU5_IdInternal", Id(model.ACR_EU5_IdInternal),
            "ACR_EU1_IdInternalReverse", Id(model.ACR_EU1_IdInternalReverse),
            "ACR_EU2_IdInternalReverse", Id(model.ACR_EU2_IdInternalReverse),
            "ACR_EU3_IdInternalReverse", Id(model.ACR_EU3_IdInternalReverse),
            "ACR_EU4_IdInternalReverse", Id(model.ACR_EU4_IdInternalReverse),
            "ACR_EU5_IdInternalReverse", Id(model.ACR_EU5_IdInternalReverse),
            "ACR_PCC_Id", Id(model.ACR_PCC_Id),
            "ACR_PAT_Id", Id(model.ACR_PAT_Id),
            "ACR_PET_Id", Id(model.ACR_PET_Id),
            "ACR_MAS_Id", Id(model.ACR_MAS_Id),
            "ACR_CUS_Id", Id(model.ACR_CUS_Id),
            "ACR_PVT_Id", Id(model.ACR_PVT_Id),
            "ACR_PST_Id", Id(model.ACR_PST_Id),
            "ACR_OFF_Id_Resource", model.ACR_OFF_Id_Resource,
            "ACR_EMP_Id", Id(model.ACR_EMP_Id),
            "ACR_VHC_Id", Id(model.ACR_VHC_Id),
            "ACR_SCO_Id", Id(model.ACR_SCO_Id),
            "ACR_CON_Id", Id(model.ACR_CON_Id),
            "ACR_PLI_Id", Id(model.ACR_PLI_Id),
            "ACR_INI_Id", Id(model.ACR_INI_Id),
            "ACR_BAT_Id", Id(model.ACR_BAT_Id),
            "ACR_CPR_Id", Id(model.ACR_CPR_Id),
            "ACR_APR_Id", Id(model.ACR_APR_Id),
            "ACR_REG_Id", Id(model.ACR_REG_Id),
            "ACR_ROU_Id", Id(model.ACR_ROU_Id),
            "ACR_STY_Id", Id(model.ACR_STY_Id),
            "ACR_TRA_Id", Id(model.ACR_TRA_Id),
            "ACR_Order", model.ACR_Order,
            "ACR_Name", model.ACR_Name,
            "ACR_Active", model.ACR_Active));
            // SaveAccountingRuleGroup counts a returned 0 as a failed save.
            return model.ACR_Id;
        }

        /// <summary>
        /// A null group keeps the rule's existing id, so an unloaded slot does not clear its link.
        /// A non-null group gets the office id written into it, which changes the caller's object,
        /// and its returned id replaces the old one.
        /// </summary>
        private static int SaveGroup(AccountingGroup accountingGroup, int OFF_Id, PriceAccountingGroup group, int PAG_Id)
        {
            if (group == null)
                return PAG_Id;
            group.OFF_Id = OFF_Id;
            return accountingGroup.SavePriceAccountingGroup(group);
        }

        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules)]
        public AccountingRuleGroup GetRulesFromParent(int OFF_Id, int ParentId, PAE_PriceAccountingType PAE_Id)
        {
            // The enum is cast to int because it is passed as a procedure parameter. The result
            // puts the rules at table 0, so the groups and accounts are at tables 1 and 2.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_acr_get_from_parent",
                "OFF_Id", OFF_Id, "ParentId", ParentId, "PAE_Id", (int)PAE_Id);
            // Only the first group is returned, even if the result holds rules for several keys.
            return LoadFirstAccountingRules(OFF_Id, ds, 0);
        }

        /// <summary>
        /// Rules with a value are saved under the given price accounting type; emptied rules that
        /// were saved before are deleted. The owner ids must be set on the rules already.
        /// </summary>
        [MethodAccess(AOB_AccessObject.FIN_Acc_Rules, ACL_AccessLevel.Insert)]
        public bool SaveAccountingRuleGroup(int OFF_Id, PAE_PriceAccountingType PAE_Id, AccountingRuleGroup model)
        {
            // success only ever goes from true to false, and the loop does not stop at a failure.
            // Deletes never change it.
            bool success = true;
            foreach (Model.AccountingRule rule in model.AllNotNull)
            {
                // A rule that already has an office id keeps it; only a 0 is filled from the
                // argument.
                if (rule.OFF_Id == 0)
                    rule.OFF_Id = OFF_Id;
                // The price accounting type is always overwritten with the argument, whatever the
                // rule carried before.
                rule.ACR_PAE_Id = (int)PAE_Id;

                // Rules are saved with nullable true, so owner and account ids of 0 go to the
                // database as null. A rule with no value and no id does nothing. After a
                // successful delete the id is reset to 0, so the rule no longer points at a
                // deleted row. After a failed delete the id is kept.
                if (rule.HasValue)
                    success &= SaveAccountingRule(rule, true) != 0;
                else if (rule.ACR_Id != 0 && _databaseAccess.ExecuteNonQuery("k2_acr_delete", "OFF_Id", rule.OFF_Id, "ACR_Id", rule.ACR_Id))
                    rule.ACR_Id = 0;
            }
            return success;
        }

        /// <summary>
        /// The first rule group of the result, or an empty group with all four rules when the
        /// result holds none.
        /// </summary>
        public static AccountingRuleGroup LoadFirstAccountingRules(int OFF_Id, DataSet ds, int accountingRuleDsTableIndex)
        {
            // The fallback also covers a result whose rule table is empty.
            return LoadAccountingRules(OFF_Id, ds, accountingRuleDsTableIndex).FirstOrDefault() ?? AccountingRuleGroup.GetNewEmpty();
        }

        /// <summary>
        /// Reads the three rule tables from the given index. Rules with the same Key (the same
        /// owner) form one group, each in the slot of its rule type; empty slots get a new rule.
        /// </summary>
        public static List<AccountingRuleGroup> LoadAccountingRules(int OFF_Id, DataSet ds, int accountingRuleDsTableIndex)
        {
            // Groups are keyed by PAG_Id. If an id appears twice, the later row replaces the
            // earlier one.
            Dictionary<int, PriceAccountingGroup> groups = new Dictionary<int, PriceAccountingGroup>();
            foreach (DataRow dr in ds.Tables[accountingRuleDsTableIndex + 1].Rows)
            {
                PriceAccountingGroup pag = new PriceAccountingGroup();
                pag.Load(dr);
                groups[pag.PAG_Id] = pag;
            }
            // Accounts whose PAA_PAG_Id matches no loaded group are dropped silently.
            foreach (DataRow dr in ds.Tables[accountingRuleDsTableIndex + 2].Rows)
            {
                PriceAccountingAccount paa = new PriceAccountingAccount();
                paa.Load(dr);
                if (groups.TryGetValue(paa.PAA_PAG_Id, out PriceAccountingGroup pag))
                    pag.PriceAccountingAccounts.Add(paa);
            }

            // An id with no loaded group gives null in that slot.
            PriceAccountingGroup Group(int PAG_Id) => groups.TryGetValue(PAG_Id, out PriceAccountingGroup pag) ? pag : null;

            // Groups are keyed by the rule's Key string. Rules from different owners end up in
            // separate groups.
            Dictionary<string, AccountingRuleGroup> ruleGroups = new Dictionary<string, AccountingRuleGroup>();
            foreach (DataRow dr in ds.Tables[accountingRuleDsTableIndex].Rows)
            {
                Model.AccountingRule rule = new Model.AccountingRule();
                rule.Load(dr);
                rule.Delivery = Group(rule.ACR_PAG_Id_Delivery);
                rule.FuelExtra = Group(rule.ACR_PAG_Id_FuelExtra);
                rule.CurrencyExtra = Group(rule.ACR_PAG_Id_CurrencyExtra);
                rule.Diff = Group(rule.ACR_PAG_Id_Diff);
                rule.DeliveryCost = Group(rule.ACR_PAG_Id_DeliveryCost);
                rule.FuelExtraCost = Group(rule.ACR_PAG_Id_FuelExtraCost);
                rule.CurrencyExtraCost = Group(rule.ACR_PAG_Id_CurrencyExtraCost);
                rule.CreateSubObjectsIfNeeeded();

                // The first rule with a given Key creates that group. The group is created before
                // the switch, so a rule whose type matches no case still leaves an empty group
                // behind.
                if (!ruleGroups.TryGetValue(rule.Key, out AccountingRuleGroup ruleGroup))
                {
                    ruleGroup = new AccountingRuleGroup();
                    ruleGroups.Add(rule.Key, ruleGroup);
                }
                // A second rule with the same Key and type overwrites the first. Rule types other
                // than these four are not placed in any slot.
                switch (rule.ACR_ART_Id)
                {
                    case (int)ART_AccountingRuleTarget.Delivery: ruleGroup.Delivery = rule; break;
                    case (int)ART_AccountingRuleTarget.AddService: ruleGroup.AddService = rule; break;
                    case (int)ART_AccountingRuleTarget.Expense: ruleGroup.Expense = rule; break;
                    case (int)ART_AccountingRuleTarget.DirectExpense: ruleGroup.DirectExpense = rule; break;
                }
            }

            // For example, rows with Key "5" of types Delivery and Expense, plus a row with Key
            // "7" of type Delivery, give two groups. Group "5" gets new AddService and
            // DirectExpense rules here, and group "7" gets three new rules.
            foreach (AccountingRuleGroup ruleGroup in ruleGroups.Values)
            {
                // A fresh empty group is made for each group, so no rule object is shared between
                // groups.
                AccountingRuleGroup empty = AccountingRuleGroup.GetNewEmpty();
                ruleGroup.Delivery ??= empty.Delivery;
                ruleGroup.AddService ??= empty.AddService;
                ruleGroup.Expense ??= empty.Expense;
                ruleGroup.DirectExpense ??= empty.DirectExpense;
            }
            // An empty rule table gives an empty list.
            return ruleGroups.Values.ToList();
        }
    }
}
