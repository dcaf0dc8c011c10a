/*
 * Builds accounting transaction lines for invoices and saves one transaction per invoice in an
 * invoice period. CreateInvoicePeriodAccounts loads the matching-rule set into _rules and clears
 * the period's existing accounting data. For each invoice it calls CreateInvoiceAccounts, which
 * turns the invoice's accounting units into manual-row and tax lines, then appends admin-fee lines
 * and one receivable line. ApplyRules fills account, region and dimension ids from the rules: the
 * first rule that supplies a value wins, and tax-rate or scheme accounts serve as fallback.
 * SetDebetAndCredit turns each signed amount into a debit or a credit, and every rule lookup reads
 * _rules, so CreateInvoicePeriodAccounts has to run before CreateInvoiceAccounts on an instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Accounting;
using Cyritia.Main.Model.Orders;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Utility;
using AccountingScheme = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingScheme;
using AccountingRule = Cyritia.Main.Common.CacheItems.SelectableItems.AccountingRule;
using InvoiceHeader = Cyritia.Main.Model.Accounting.InvoiceHeader;

namespace Cyritia.Main.Order.Accounting
{
    /// <summary>
    /// Per-run state lives in _rules, so a second period run on the same instance replaces the rule
    /// set of the first; one instance processes one period at a time.
    /// </summary>
    public class AccountCreator
    {
        /// <summary>
        /// Accounting server proxy that deletes, reads and saves period data; it is created once
        /// per instance by the factory.
        /// </summary>
        private readonly ServerProxy.Interfaces.Accounting.IAccounting _accountingDataSource = ServerProxyFactory.CreateAccountingAccountingObject();

        /// <summary>
        /// Selects which rule columns ApplyRules reads for the account and the EU dimensions. It
        /// also selects the tax-rate or scheme account ApplyRules falls back to when no rule yields
        /// an account.
        /// </summary>
        private enum RuleAspect
        {
            Sales,
            FuelExtra,
            CurrencyExtra,
            Diff,
            DirectExpense,
            Cost,
            FuelExtraCost,
            CurrencyExtraCost
        }

        /// <summary>
        /// Rule set for the office and scheme of the current period run. It is rebuilt at the start
        /// of each CreateInvoicePeriodAccounts call and read when manual-row and admin-fee lines
        /// are created.
        /// </summary>
        private RuleCollection _rules;

        /// <summary>
        /// Returns true when every invoice of the period has been turned into lines and saved, and
        /// false at the first invoice that yields no lines or whose save fails. Nothing here undoes
        /// the deletion done at the start or the saves of earlier invoices.
        /// </summary>
        public bool CreateInvoicePeriodAccounts(int OFF_Id, int INP_Id, int ASC_Id, int USR_Id)
        {
            // Rules are loaded once per period and shared by every invoice processed in the loop
            // below.
            _rules = new RuleCollection(OFF_Id, ASC_Id);
            // The period's existing accounting data is removed before anything is built, so a
            // rerun of the same period starts from an empty state instead of adding to earlier
            // lines.
            _accountingDataSource.DeleteInvoicePeriodAccountingData(OFF_Id, INP_Id);
            var invoices = _accountingDataSource.GetInvoices(OFF_Id, INP_Id);
            // ASC_Id 0 means no scheme was given; the office's OFF_ASC_Id is then used for every
            // invoice in the period.
            if (ASC_Id == 0)
            {
                var office = Cache.Offices.GetSingle(OFF_Id);
                ASC_Id = office.OFF_ASC_Id;
            }
            
            // Each invoice becomes its own saved transaction under its INP_REG_Id, dated by its
            // AccountingDate converted through ToNodaLocalDate.
            foreach (var i in invoices)
            {
                // The scheme id passed here is the resolved one, never the 0 placeholder, as long
                // as the office has a scheme set.
                var items = CreateInvoiceAccounts(i, ASC_Id, USR_Id);

                if (items.Count == 0)
                {
                    return false;
                }

                if (!_accountingDataSource.SaveTransaction(OFF_Id, 1, i.INP_REG_Id, i.AccountingDate.ToNodaLocalDate(), items))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Collects the lines for one invoice in a fixed order: unit lines in the order the data
        /// source returns the units, then the admin-fee lines, then one receivable line last. Units
        /// whose source is neither ManualRows nor Tax add nothing. The method reads _rules, so it
        /// needs an earlier CreateInvoicePeriodAccounts call on this instance; otherwise _rules is
        /// null.
        /// </summary>
        public List<TransactionItem> CreateInvoiceAccounts(InvoiceHeader invoice, int ASC_Id, int USR_Id)
        {
            var result = new List<TransactionItem>();
            // The scheme is only used here to reach the admin-fee price accounting group.
            var asc = Cache.AccountingSchemes.GetSingle(invoice.OFF_Id, ASC_Id, true);
            var accountingUnits = _accountingDataSource.GetInvoiceAccountingUnits(invoice.OFF_Id, invoice.INH_Id);

            foreach (var u in accountingUnits)
            {
                switch (u.Source)
                {
                    case AccountingUnit.AccountingUnitSource.ManualRows:
                        result.AddRange(CreateInvoiceManualRow(invoice, u));
                        break;
                    // A Tax unit without TAX_Id makes CreateInvoiceTax throw, which aborts this
                    // invoice and the whole period loop.
                    case AccountingUnit.AccountingUnitSource.Tax:
                        result.Add(CreateInvoiceTax(invoice, u));
                        break;
                }
            }

            result.AddRange(CreateInvoiceAdminFee(invoice, asc));
            // The receivable line posts the invoice's full pay amount as one line, independent of
            // how the units above were split.
            result.Add(CreateAccountsReceivable(invoice));
            return result;
        }

        /// <summary>
        /// Produces one line for a manual-row unit, plus a second line for an internal customer
        /// that is cloned from the first and differs in SIT_Id. Both branches post the same
        /// amounts; they differ only in whether ApplyRules picks the internal-customer accounts and
        /// dimensions. ASC_Id is passed as 0, which only matters for the DirectExpense fallback,
        /// not for Sales.
        /// </summary>
        private List<TransactionItem> CreateInvoiceManualRow(InvoiceHeader invoice, AccountingUnit unit)
        {
            var result = new List<TransactionItem>();

            // ApplyRules only writes fields that are still 0, so this freshly created item is what
            // lets the rules fill account, region and dimensions.
            var t = new TransactionItem()
            {
                OFF_Id = invoice.OFF_Id,
                INH_Id = invoice.INH_Id,
                SIT_Id = (int)SelectableItemType.AccordingToInvoice
            };
            
            var matchingRules = _rules.GetMatchingRules(unit);
            // Internal customers route through the internal account columns and the internal
            // dimension set; the reverse variant is never requested here.
            if (invoice.InternalCustomer)
            {
                ApplyRules(t, matchingRules, unit.TAX_Id ?? 0, 0, RuleAspect.Sales, true);
                // A positive Amount_Standard is posted as Debet, anything else as Credit; for
                // example, -80 posts Credit 80.
                SetDebetAndCredit(t, unit.Amount_Standard, unit.Amount_Customer);
                result.Add(t);
            }
            else
            {
                // External customers get their account through the rule's delivery price
                // accounting group, looked up by the unit's tax id, with 0 standing in when TAX_Id
                // is null.
                ApplyRules(t, matchingRules, unit.TAX_Id ?? 0, 0, RuleAspect.Sales);
                SetDebetAndCredit(t, unit.Amount_Standard, unit.Amount_Customer);
                result.Add(t);
            }
            
            if (invoice.InternalCustomer)
            {
                // t2 is made from t by Clone, and only its SIT_Id is changed, to mark the
                // internal-customer controlling line.
                var t2 = t.Clone<TransactionItem>();
                t2.SIT_Id = (int)SelectableItemType.Accounting_Controlling_According_To_Invoice_Internal_Customer;
                result.Add(t2);
            }

            return result;
        }

        /// <summary>
        /// Returns the first account in the price accounting group whose PAA_TAX_Id equals TAX_Id,
        /// and 0 when none matches. A 0 lets ApplyRules go on to the next rule or to its fallback.
        /// </summary>
        private int GetAccountingGroupAccount(int OFF_Id, int PAG_Id, int TAX_Id)
        {
            var pag = Cache.PriceAccountingGroups.GetSingle(OFF_Id, PAG_Id, true);
            var acc_Id = pag.PriceAccountingAccounts.FirstOrDefault(paa => paa.PAA_TAX_Id == TAX_Id)?.PAA_ACC_Id ?? 0;
            return acc_Id;
        }

        /// <summary>
        /// Fills t from the matching rules in list order. For each field (ACC_Id, REG_Id and EU1_Id
        /// to EU5_Id), the first rule giving a non-zero value wins, because a field is only written
        /// while it is still 0. internalCustomerReverse takes precedence over internalCustomer when
        /// both are true. If no rule yields an account, the aspect's fallback account from the tax
        /// rate or scheme is used.
        /// </summary>
        private void ApplyRules(TransactionItem t, List<AccountingRule> matchingRules, int TAX_Id, int ASC_Id, RuleAspect aspect, bool internalCustomer = false, bool internalCustomerReverse = false)
        {
            foreach (var rule in matchingRules)
            {
                // A rule that yields 0, from a null column or a group with no entry for the tax
                // id, leaves ACC_Id open for the rules after it.
                if (t.ACC_Id == 0)
                {
                    switch (aspect)
                    {
                        // Example: R1 has ACR_PAG_Id_Delivery null and R2's group holds account
                        // 3001 for TAX_Id 2. For an external customer, R1 leaves ACC_Id at 0 and
                        // R2 sets it to 3001. With internalCustomer, the group is skipped and
                        // ACR_ACC_Id_DeliveryInternal is taken directly.
                        case RuleAspect.Sales:
                            if (internalCustomerReverse)
                                t.ACC_Id = rule.ACR_ACC_Id_DeliveryInternalReverse ?? 0;
                            else if (internalCustomer)
                                t.ACC_Id = rule.ACR_ACC_Id_DeliveryInternal ?? 0;
                            else if (rule.ACR_PAG_Id_Delivery != null)
                                t.ACC_Id = GetAccountingGroupAccount(rule.OFF_Id, (int) rule.ACR_PAG_Id_Delivery, TAX_Id);
                            break;
                        case RuleAspect.FuelExtra:
                            if (internalCustomerReverse)
                                t.ACC_Id = rule.ACR_ACC_Id_FuelExtraInternalReverse ?? 0;
                            else if (internalCustomer)
                                t.ACC_Id = rule.ACR_ACC_Id_FuelExtraInternal ?? 0;
                            else if (rule.ACR_PAG_Id_FuelExtra != null)
                                t.ACC_Id = GetAccountingGroupAccount(rule.OFF_Id, (int) rule.ACR_PAG_Id_FuelExtra, TAX_Id);
                            break;
                        case RuleAspect.CurrencyExtra:
                            if (internalCustomerReverse)
                                t.ACC_Id = rule.ACR_ACC_Id_CurrencyExtraInternalReverse ?? 0;
                            else if (internalCustomer)
                                t.ACC_Id = rule.ACR_ACC_Id_CurrencyExtraInternal ?? 0;
                            else if (rule.ACR_PAG_Id_CurrencyExtra != null)
                                t.ACC_Id = GetAccountingGroupAccount(rule.OFF_Id, (int) rule.ACR_PAG_Id_CurrencyExtra, TAX_Id);
                            break;
                        case RuleAspect.Diff:
                            if (internalCustomerReverse)
                                t.ACC_Id = rule.ACR_ACC_Id_DiffInternalReverse ?? 0;
                            else if (internalCustomer)
                                t.ACC_Id = rule.ACR_ACC_Id_DiffInternal ?? 0;
                            else if (rule.ACR_PAG_Id_Diff != null)
                                t.ACC_Id = GetAccountingGroupAccount(rule.OFF_Id, (int) rule.ACR_PAG_Id_Diff, TAX_Id);
                            break;
                        // All three branches read the same ACR_ACC_Id_DirectExpense column; the
                        // flags only change which dimension set is used further down.
                        case RuleAspect.DirectExpense:
                            if (internalCustomerReverse)
                                t.ACC_Id = rule.ACR_ACC_Id_DirectExpense ?? 0;
                            else if (internalCustomer)
                                t.ACC_Id = rule.ACR_ACC_Id_DirectExpense ?? 0;
                            else if (rule.ACR_ACC_Id_DirectExpense != null)
                                t.ACC_Id = (int) rule.ACR_ACC_Id_DirectExpense;
                            break;
                        // The cost aspects ignore both internal-customer flags and always go
                        // through their price accounting group with TAX_Id.
                        case RuleAspect.Cost:
                            if (rule.ACR_PAG_Id_DeliveryCost != null)
                                t.ACC_Id = GetAccountingGroupAccount(rule.OFF_Id, (int) rule.ACR_PAG_Id_DeliveryCost, TAX_Id);
                            break;
                        case RuleAspect.FuelExtraCost:
                            if (rule.ACR_PAG_Id_FuelExtraCost != null)
                                t.ACC_Id = GetAccountingGroupAccount(rule.OFF_Id, (int)rule.ACR_PAG_Id_FuelExtraCost, TAX_Id);
                            break;
                        case RuleAspect.CurrencyExtraCost:
                            if (rule.ACR_PAG_Id_CurrencyExtraCost != null)
                                t.ACC_Id = GetAccountingGroupAccount(rule.OFF_Id, (int)rule.ACR_PAG_Id_CurrencyExtraCost, TAX_Id);
                            break;

                        // Every RuleAspect member is handled above, so this throw is only reached
                        // for a value cast from an int outside the enum.
                        default:
                            throw new NotImplementedException(aspect + " not implemented");
                    }
                }

                // REG_Id comes from the first rule with a non-null ACR_REG_Id, whatever the
                // aspect. The loop keeps running after the account is found, so later rules can
                // still fill region and dimensions.
                if (t.REG_Id == 0)
                {
                    if (rule.ACR_REG_Id != null)
                        t.REG_Id = (int) rule.ACR_REG_Id;
                }
                
                // The five dimensions are filled independently, so each can come from a different
                // rule. Example: R1 gives only EU2 = 5, and R2 gives EU1 = 9 and EU2 = 6; the
                // result is EU1 9 and EU2 5.
                switch (aspect)
                {
                    case RuleAspect.Sales:
                    case RuleAspect.FuelExtra:
                    case RuleAspect.CurrencyExtra:
                        // Reverse columns are used when the reverse flag is set, then internal
                        // columns, otherwise the normal EU set.
                        if (internalCustomerReverse)
                        {
                            if (t.EU1_Id == 0)
                            {
                                if (rule.ACR_EU1_IdInternalReverse != null)
                                    t.EU1_Id = (int) rule.ACR_EU1_IdInternalReverse;
                            }

                            if (t.EU2_Id == 0)
                            {
                                if (rule.ACR_EU2_IdInternalReverse != null)
                                    t.EU2_Id = (int)rule.ACR_EU2_IdInternalReverse;
                            }

                            if (t.EU3_Id == 0)
                            {
                                if (rule.ACR_EU3_IdInternalReverse != null)
                                    t.EU3_Id = (int)rule.ACR_EU3_IdInternalReverse;
                            }

                            if (t.EU4_Id == 0)
                            {
                                if (rule.ACR_EU4_IdInternalReverse != null)
                                    t.EU4_Id = (int)rule.ACR_EU4_IdInternalReverse;
                            }

                            if (t.EU5_Id == 0)
                            {
                                if (rule.ACR_EU5_IdInternalReverse != null)
                                    t.EU5_Id = (int)rule.ACR_EU5_IdInternalReverse;
                            }
                        }
                        else if (internalCustomer)
                        {
                            if (t.EU1_Id == 0)
                            {
                                if (rule.ACR_EU1_IdInternal != null)
                                    t.EU1_Id = (int)rule.ACR_EU1_IdInternal;
                            }

                            if (t.EU2_Id == 0)
                            {
                                if (rule.ACR_EU2_IdInternal != null)
                                    t.EU2_Id = (int)rule.ACR_EU2_IdInternal;
                            }

                            if (t.EU3_Id == 0)
                            {
                                if (rule.ACR_EU3_IdInternal != null)
                                    t.EU3_Id = (int)rule.ACR_EU3_IdInternal;
                            }

                            if (t.EU4_Id == 0)
                            {
                                if (rule.ACR_EU4_IdInternal != null)
                                    t.EU4_Id = (int)rule.ACR_EU4_IdInternal;
                            }

                            if (t.EU5_Id == 0)
                            {
                                if (rule.ACR_EU5_IdInternal != null)
                                    t.EU5_Id = (int)rule.ACR_EU5_IdInternal;
                            }
                        }
                        else
                        {
                            if (t.EU1_Id == 0)
                            {
                                if (rule.ACR_EU1_Id != null)
                                    t.EU1_Id = (int)rule.ACR_EU1_Id;
                            }

                            if (t.EU2_Id == 0)
                            {
                                if (rule.ACR_EU2_Id != null)
                                    t.EU2_Id = (int)rule.ACR_EU2_Id;
                            }

                            if (t.EU3_Id == 0)
                            {
                                if (rule.ACR_EU3_Id != null)
                                    t.EU3_Id = (int)rule.ACR_EU3_Id;
                            }

                            if (t.EU4_Id == 0)
                            {
                                if (rule.ACR_EU4_Id != null)
                                    t.EU4_Id = (int)rule.ACR_EU4_Id;
                            }

                            if (t.EU5_Id == 0)
                            {
                                if (rule.ACR_EU5_Id != null)
                                    t.EU5_Id = (int)rule.ACR_EU5_Id;
                            }
                        }

                        break;
                    // Diff and DirectExpense choose their dimension columns exactly as the sales
                    // aspects above do.
                    case RuleAspect.Diff:
                    case RuleAspect.DirectExpense:
                        if (internalCustomerReverse)
                        {
                            if (t.EU1_Id == 0)
                            {
                                if (rule.ACR_EU1_IdInternalReverse != null)
                                    t.EU1_Id = (int)rule.ACR_EU1_IdInternalReverse;
                            }

                            if (t.EU2_Id == 0)
                            {
                                if (rule.ACR_EU2_IdInternalReverse != null)
                                    t.EU2_Id = (int)rule.ACR_EU2_IdInternalReverse;
                            }

                            if (t.EU3_Id == 0)
                            {
                                if (rule.ACR_EU3_IdInternalReverse != null)
                                    t.EU3_Id = (int)rule.ACR_EU3_IdInternalReverse;
                            }

                            if (t.EU4_Id == 0)
                            {
                                if (rule.ACR_EU4_IdInternalReverse != null)
                                    t.EU4_Id = (int)rule.ACR_EU4_IdInternalReverse;
                            }

                            if (t.EU5_Id == 0)
                            {
                                if (rule.ACR_EU5_IdInternalReverse != null)
                                    t.EU5_Id = (int)rule.ACR_EU5_IdInternalReverse;
                            }
                        }
                        else if (internalCustomer)
                        {
                            if (t.EU1_Id == 0)
                            {
                                if (rule.ACR_EU1_IdInternal != null)
                                    t.EU1_Id = (int)rule.ACR_EU1_IdInternal;
                            }

                            if (t.EU2_Id == 0)
                            {
                                if (rule.ACR_EU2_IdInternal != null)
                                    t.EU2_Id = (int)rule.ACR_EU2_IdInternal;
                            }

                            if (t.EU3_Id == 0)
                            {
                                if (rule.ACR_EU3_IdInternal != null)
                                    t.EU3_Id = (int)rule.ACR_EU3_IdInternal;
                            }

                            if (t.EU4_Id == 0)
                            {
                                if (rule.ACR_EU4_IdInternal != null)
                                    t.EU4_Id = (int)rule.ACR_EU4_IdInternal;
                            }

                            if (t.EU5_Id == 0)
                            {
                                if (rule.ACR_EU5_IdInternal != null)
                                    t.EU5_Id = (int)rule.ACR_EU5_IdInternal;
                            }
                        }
                        else
                        {
                            if (t.EU1_Id == 0)
                            {
                                if (rule.ACR_EU1_Id != null)
                                    t.EU1_Id = (int)rule.ACR_EU1_Id;
                            }

                            if (t.EU2_Id == 0)
                            {
                                if (rule.ACR_EU2_Id != null)
                                    t.EU2_Id = (int)rule.ACR_EU2_Id;
                            }

                            if (t.EU3_Id == 0)
                            {
                                if (rule.ACR_EU3_Id != null)
                                    t.EU3_Id = (int)rule.ACR_EU3_Id;
                            }

                            if (t.EU4_Id == 0)
                            {
                                if (rule.ACR_EU4_Id != null)
                                    t.EU4_Id = (int)rule.ACR_EU4_Id;
                            }

                            if (t.EU5_Id == 0)
                            {
                                if (rule.ACR_EU5_Id != null)
                                    t.EU5_Id = (int)rule.ACR_EU5_Id;
                            }
                        }
                        break;
                    // Cost aspects use the Cost dimension columns whatever the customer flags are.
                    case RuleAspect.Cost:
                    case RuleAspect.FuelExtraCost:
                    case RuleAspect.CurrencyExtraCost:
                        if (t.EU1_Id == 0)
                        {
                            if (rule.ACR_EU1_IdCost != null)
                                t.EU1_Id = (int)rule.ACR_EU1_IdCost;
                        }

                        if (t.EU2_Id == 0)
                        {
                            if (rule.ACR_EU2_IdCost != null)
                                t.EU2_Id = (int)rule.ACR_EU2_IdCost;
                        }

                        if (t.EU3_Id == 0)
                        {
                            if (rule.ACR_EU3_IdCost != null)
                                t.EU3_Id = (int)rule.ACR_EU3_IdCost;
                        }

                        if (t.EU4_Id == 0)
                        {
                            if (rule.ACR_EU4_IdCost != null)
                                t.EU4_Id = (int) rule.ACR_EU4_IdCost;
                        }

                        if (t.EU5_Id == 0)
                        {
                            if (rule.ACR_EU5_IdCost != null)
                                t.EU5_Id = (int) rule.ACR_EU5_IdCost;
                        }

                        break;

                    default:
                        throw new NotImplementedException(aspect + " not implemented");
                }
            }

            // Fallback when no rule produced an account: the sales aspects use the tax rate's
            // sales account, Diff uses its diff account, and the three cost aspects use its cost
            // account.
            if (t.ACC_Id == 0)
            {
                switch (aspect)
                {
                    case RuleAspect.Sales:
                    case RuleAspect.FuelExtra:
                    case RuleAspect.CurrencyExtra:
                        var taxRate = Cache.TaxRates.GetSingle(t.OFF_Id, TAX_Id, true);
                        t.ACC_Id = taxRate.TAX_ACC_Id_Sales;
                        break;
                    case RuleAspect.Diff:
                        taxRate = Cache.TaxRates.GetSingle(t.OFF_Id, TAX_Id, true);
                        t.ACC_Id = taxRate.TAX_ACC_Id_Diff;
                        break;
                    case RuleAspect.DirectExpense:
                        // DirectExpense falls back to the scheme looked up by the ASC_Id argument,
                        // so a caller using this aspect needs to pass a real scheme id rather than
                        // 0.
                        var asc = Cache.AccountingSchemes.GetSingle(t.OFF_Id, ASC_Id, true);
                        t.ACC_Id = asc.ASC_ACC_Id_DirectExpense;
                        break;
                    case RuleAspect.Cost:
                    case RuleAspect.FuelExtraCost:
                    case RuleAspect.CurrencyExtraCost:
                        taxRate = Cache.TaxRates.GetSingle(t.OFF_Id, TAX_Id, true);
                        t.ACC_Id = taxRate.TAX_ACC_Id_Cost;
                        break;

                    default:
                        throw new NotImplementedException(aspect + " not implemented");
                }
            }
        }

        /// <summary>
        /// Posts a tax unit to its tax rate's TAX_ACC_Id_Tax_Sales account with the unit's amounts
        /// taken as signed; no rules are consulted.
        /// </summary>
        private TransactionItem CreateInvoiceTax(InvoiceHeader invoice, AccountingUnit unit)
        {
            if (!unit.TAX_Id.HasValue)
            {
                throw new ArgumentException("AccountingUnit must have TAX parameter set.");
            }
            // Tax lines get no internal-customer copy, unlike manual rows and the admin fee.
            var t = new TransactionItem()
            {
                OFF_Id = invoice.OFF_Id,
                INH_Id = invoice.INH_Id,
                SIT_Id = (int)SelectableItemType.ContorllingAccount
            };
            
            var taxRate = Cache.TaxRates.GetSingle(invoice.OFF_Id, unit.TAX_Id.Value, true);
            t.ACC_Id = taxRate.TAX_ACC_Id_Tax_Sales;

            SetDebetAndCredit(t, unit.Amount_Standard, unit.Amount_Customer);

            return t;
        }


        /// <summary>
        /// The fee amount is put on the unit and posted on the returned line as a credit. The
        /// account comes from the scheme's admin-fee price group for the fee's tax rate, and falls
        /// back to that tax rate's sales account. The fallback casts TAX_Id, so the invoice needs
        /// an admin-fee tax rate whenever the price group yields no account.
        /// </summary>
        private List<TransactionItem> CreateInvoiceAdminFee(InvoiceHeader invoice, AccountingScheme asc)
        {
            var result = new List<TransactionItem>();

            // The unit carries the invoice's customer, admin-fee tax id, INP_REG_Id region and
            // standard fee amount.
            var unit = new AccountingUnit()
            {
                OFF_Id = invoice.OFF_Id,
                CUS_Id = invoice.INH_CUS_Id,
                TAX_Id = invoice.INH_TAX_Id_AdminFee,
                REG_Id = invoice.INP_REG_Id,
                Amount_Standard = invoice.INH_InvAdmFee_Standard,
            };

            // A customer-currency fee is set only when the customer's currency differs from the
            // standard one; otherwise Amount_Customer keeps the value the new unit starts with.
            if (invoice.INH_CUR_Id_Customer != invoice.INH_CUR_Id_Standard)
            {
                unit.CUR_Id_Customer = invoice.INH_CUR_Id_Customer;
                unit.Amount_Customer = invoice.INH_InvAdmFee_Customer;
            }

            var t = new TransactionItem()
            {
                OFF_Id = invoice.OFF_Id,
                INH_Id = invoice.INH_Id,
                SIT_Id = (int)SelectableItemType.AccordingToInvoice
            };

            var matchingRules = _rules.GetMatchingRules(unit);
            if (t.ACC_Id == 0)
            {
                // A scheme without an admin-fee price group, a group not found, or a group with no
                // entry for the fee's tax id all leave ACC_Id at 0 for the fallback below.
                if (asc.ASC_PAG_Id_AdminFee != null)
                {
                    var pag = Cache.PriceAccountingGroups.GetSingle(invoice.OFF_Id, (int)asc.ASC_PAG_Id_AdminFee, true);
                    if (pag != null)
                    {
                        t.ACC_Id = pag.PriceAccountingAccounts.FirstOrDefault(paa => paa.PAA_TAX_Id == unit.TAX_Id)?.PAA_ACC_Id ?? 0;
                    }
                }
            }
            if (t.ACC_Id == 0)
            {
                var taxRate = Cache.TaxRates.GetSingle(unit.OFF_Id, (int)unit.TAX_Id, true);
                t.ACC_Id = taxRate.TAX_ACC_Id_Sales;
            }

            // Amounts are negated so that a positive fee becomes a credit: a fee of 15 gives -15,
            // which SetDebetAndCredit posts as Credit 15.
            SetDebetAndCredit(t, -unit.Amount_Standard, -unit.Amount_Customer);
            result.Add(t);

            if (invoice.InternalCustomer)
            {
                // Internal customers get a second admin-fee line, cloned from t and marked by the
                // SIT_Id set here, as manual rows do.
                var t2 = t.Clone<TransactionItem>();
                t2.SIT_Id = (int)SelectableItemType.Accounting_Controlling_According_To_Invoice_Internal_Customer;
                result.Add(t2);
            }

            return result;
        }

        /// <summary>
        /// Debits the invoice's pay amount to the receivable account. If the fee were negative,
        /// this same sign rule would turn it into a credit instead.
        /// </summary>
        private TransactionItem CreateAccountsReceivable(InvoiceHeader invoice)
        {
            var t = new TransactionItem()
            {
                OFF_Id = invoice.OFF_Id,
                INH_Id = invoice.INH_Id,
                SIT_Id = (int)SelectableItemType.GrossAccountNotAccrued,
            };

            // The customer's receivables group is used when CUS_ARG_Id is non-zero, otherwise the
            // office's OFF_ARG_Id; the group then picks the account by the invoice's INP_IPT_Id.
            var arg = invoice.CUS_ARG_Id != 0 ? invoice.CUS_ARG_Id : Cache.Offices.GetSingle(invoice.OFF_Id).OFF_ARG_Id;
            t.ACC_Id = Cache.AccountsReceivableGroups.GetSingle(invoice.OFF_Id, arg, true).GetACC_Id_Receivable(invoice.OFF_Id, invoice.INP_IPT_Id);

            // The customer-currency amount is passed only when the customer currency differs from
            // the standard one; passing null leaves both customer columns untouched.
            SetDebetAndCredit(t, invoice.INH_PayAmount_Standard, invoice.INH_CUR_Id_Customer != invoice.INH_CUR_Id_Standard ? invoice.INH_PayAmount_Customer : (decimal?)null);

            return t;
        }

        /// <summary>
        /// Variant that makes one receivable line per unit instead of one line for the whole pay
        /// amount, with the same account choice. Lines whose Debet and Credit are both 0 are left
        /// out.
        /// </summary>
        private List<TransactionItem> CreateAccountsReceivable(InvoiceHeader invoice, List<AccountingUnit> units)
        {
            var result = new List<TransactionItem>();

            foreach (var u in units)
            {
                var t = new TransactionItem()
                {
                    OFF_Id = invoice.OFF_Id,
                    INH_Id = invoice.INH_Id,
                    SIT_Id = (int)SelectableItemType.GrossAccountNotAccrued,
                };

                // The group and account lookups repeat for each unit but yield the same account
                // each time, since they depend only on the invoice.
                var arg = invoice.CUS_ARG_Id != 0 ? invoice.CUS_ARG_Id : Cache.Offices.GetSingle(invoice.OFF_Id).OFF_ARG_Id;
                t.ACC_Id = Cache.AccountsReceivableGroups.GetSingle(invoice.OFF_Id, arg, true).GetACC_Id_Receivable(invoice.OFF_Id, invoice.INP_IPT_Id);

                SetDebetAndCredit(t, u.Amount_Standard, invoice.INH_CUR_Id_Customer != invoice.INH_CUR_Id_Standard ? u.Amount_Customer : (decimal?)null);

                // A unit with amount 0 would post Credit 0 and appear as an empty line, so it is
                // dropped here.
                if (t.Debet != 0 || t.Credit != 0)
                {
                    result.Add(t);
                }
            }


            return result;
        }

        /// <summary>
        /// Splits signed amounts into a debit or a credit; for example, -120 gives Credit 120. It
        /// only ever sets one side and never clears the other, so it expects a fresh item.
        /// </summary>
        private void SetDebetAndCredit(TransactionItem t, decimal amount, decimal? amount_Customer)
        {
            // Zero takes the else branch and sets Credit 0, not Debet 0.
            if (amount > 0)
            {
                t.Debet = amount;
            }
            else
            {
                t.Credit = -amount;
            }

            // Null means no customer-currency amount applies. Otherwise the customer amount
            // follows the same sign rule as the standard amount.
            if (amount_Customer != null)
            {
                if (amount_Customer > 0)
                {
                    t.Debet_Customer = amount_Customer;
                }
                else
                {
                    t.Credit_Customer = -amount_Customer;
                }
            }
        }
    }
}
