/*
 * Turns orders, prices and invoice, supplier-bill or receipt data into balanced ledger transaction
 * items, and saves them or returns them as a preview. GetRules loads the accounting rules that fit
 * the prices, customers, price lists and customer price groups involved and sorts them with
 * CompareRules. GetOrderAccountingRows splits every price into AccountingUnits through
 * GetAccountingUnitsForPrice and fills their accounts and dimensions from rules and then from
 * tax-rate defaults. AddTransactionItemsBasedOnAccountingUnit turns the units into debit and
 * credit items; CombineAccounts merges and nets them, and RoundAmountsAndAddRoundingItem balances
 * them before saving. Rule setters only fill fields that are still 0, so the order in which rules
 * are tried decides which rule wins. Tax rates and accounting types are loaded once per instance
 * and cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.SqlClient;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Accounting;
using AccountingRule = Cyritia.Main.Model.Accounting.AccountingRule;
using PriceAccountingType = Cyritia.Main.Model.Accounting.PriceAccountingType;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Accounting;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Accounting
{
    /// <summary>
    /// Public entry points build the items for one source document and then save them. The static
    /// helpers only read and change the lists and units passed to them.
    /// </summary>
    public class AccountingCreator : IAccountingCreator, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Source of the tax rates, accounting types, rules, invoices and supplier bills, and the
        /// target of the invoice and supplier-bill saves.
        /// </summary>
        private readonly IAccounting _serverAccounting;
        private readonly IDatabaseAccess _databaseAccess;

        /// <summary>
        /// Exposes the access object given to the constructor, which may be null.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        /// <summary>
        /// Cache of tax rates keyed by TAX_Id. It is null until Taxrates is first read and is not
        /// reloaded afterwards.
        /// </summary>
        private Dictionary<int, Taxrate> _taxRates;
        /// <summary>
        /// Cache of price accounting types keyed by PAE_Id, filled on the first read of
        /// AccountingTypes.
        /// </summary>
        private Dictionary<int, PriceAccountingType> _accountingTypes;
        /// <summary>
        /// When databaseAccess is non-null, the serverAccounting argument is discarded and a new
        /// Accounting over that access is used instead. The injected instance is kept only when
        /// databaseAccess is null.
        /// </summary>
        public AccountingCreator(IDatabaseAccess databaseAccess, IAccounting serverAccounting)
        {
            _databaseAccess = databaseAccess;
            if (_databaseAccess != null)
            {
                serverAccounting = new Accounting(_databaseAccess);
            }

            _serverAccounting = serverAccounting;
        }


        /// <summary>
        /// Loads all tax rates on first access and returns the same dictionary after that. Callers
        /// use the indexer, so a price, tax row or accounting unit whose TAX_Id is not in this
        /// dictionary makes them throw KeyNotFoundException.
        /// </summary>
        public Dictionary<int, Taxrate> Taxrates
        {
            get
            {
                if (_taxRates == null)
                {
                    _taxRates = new Dictionary<int, Taxrate>();
                    var tr = _serverAccounting.GetTaxrates();
                    foreach (var rate in tr)
                    {
                        // Dictionary.Add throws ArgumentException if two loaded rates share a
                        // TAX_Id.
                        _taxRates.Add(rate.TAX_Id, rate);
                    }

                }

                return _taxRates;
            }
        }

        /// <summary>
        /// Loads the accounting types on first access. GetAccountingUnitFromFlattenedOrder indexes
        /// this dictionary by ten PAE_PriceAccountingType values, so each of those types must be
        /// present or the build throws.
        /// </summary>
        public Dictionary<int, PriceAccountingType> AccountingTypes
        {
            get
            {
                if (_accountingTypes == null)
                {
                    _accountingTypes = new Dictionary<int, PriceAccountingType>();
                    var at = _serverAccounting.GetAccountingTypes();
                    foreach (var accountingType in at)
                    {
                        _accountingTypes.Add(accountingType.PAE_Id, accountingType);
                    }

                }

                return _accountingTypes;
            }
        }

        /// <summary>
        /// Computes the items for one order without saving anything. Unlike the create methods, it
        /// does not combine, net or round the items, so the list holds one or more raw items per
        /// accounting unit. If the price list is empty, no units are produced and an empty list is
        /// returned before prices[0] is read.
        /// </summary>
        [MethodAccess(AOB_AccessObject.MAIN_SalesLedgerTransactions, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Delivery, ACL_AccessLevel.Read)]
        public List<TransactionItem> GetAccountingPreview(Delivery order, List<Price> prices, int ASC_Id, int OFF_CUR_Id, int OFF_MRT_Id, int OFF_CAC_Id, bool OFF_AccountingUseOrderRegion, bool invoice, bool useInternalAccounting)
        {
            // Same list instance as prices; no copy is made.
            var pricesList = prices;

            // Office, invoice customer and customer price group are passed as 0, so only customers
            // and price groups found on the order and prices take part in the rule lookup.
            var rules = GetRules(pricesList, new List<Delivery> { order }, OFF_Id: 0, INH_CUS_Id: 0, INH_CPR_Id: 0);

            var rulesByAccountingType = GetRulesByAccountingType(rules);

            // GetOrderAccountingRows looks up orders[price.PRI_DEL_Id], so every price passed here
            // must belong to this order; otherwise a KeyNotFoundException is thrown.
            var orders = new Dictionary<int, Delivery> { { order.DEL_Id, order } };

            var orderAccountingUnits = GetOrderAccountingRows(orders, prices, rules, rulesByAccountingType, Taxrates, AccountingTypes, ASC_Id, OFF_MRT_Id, OFF_CAC_Id, OFF_AccountingUseOrderRegion, invoice, useInternalAccounting);

            var transactionItems = new List<TransactionItem>();
            foreach (var orderAccountingUnit in orderAccountingUnits)
            {
                var accountingComment = "";

                // The invoice flag selects between the income path and the cost/commission path,
                // and useInternalAccounting decides whether reverse items are added. Customer
                // currency comes from the first price, so all prices are assumed to share it.
                AddTransactionItemsBasedOnAccountingUnit(transactionItems, orderAccountingUnit, accountingComment, OFF_CUR_Id, prices[0].PRI_CUR_Id_Customer, OFF_CAC_Id, invoice, useInternalAccounting);
            }

            return transactionItems;
        }

        /// <summary>
        /// Groups rules by ACR_PAE_Id so that ApplyRules and GetOrderAccountingRows can try one
        /// accounting type's rules on its own (keys 0, 1, 19 and the unit's PCC_PAE_Id are used).
        /// Within one group PAE_Id is equal, so sorting there only orders by target, PAE_Order and
        /// ACR_Order.
        /// </summary>
        private static Dictionary<int, List<AccountingRule>> GetRulesByAccountingType(List<AccountingRule> rules)
        {
            var rulesByAccountingType = rules.GroupBy(r => r.ACR_PAE_Id).ToDictionary(g => g.Key, g => g.ToList());

            foreach (var rl in rulesByAccountingType.Values)
            {
                rl.Sort((a, b) => CompareRules(a, b));
            }
            return rulesByAccountingType;
        }

        /// <summary>
        /// Books a receipt that was paid directly, all inside the caller's SqlTransaction. It adds
        /// sales items for every order unit, one tax item per price, and a single bank item for the
        /// total including tax. CombineAccounts merges the sales and tax items before the bank item
        /// is added; no rounding item is added here. Returns the result of LocalSaveTransaction.
        /// </summary>
        internal bool CreateDirectPaymentAccounting(int OFF_Id, int USR_Id, int REC_Id, int ASC_Id, int MRT_Id, int CUR_Id_Standard, bool internalAccounting, bool accountingUseOrderRegion, LocalDate REC_PaymentDate, int ACC_Id_BankAccount, SqlTransaction transaction)
        {
            // A separate Accounting over the same database access is used for the two calls that
            // take the caller's transaction.
            var accounting = new Accounting(_databaseAccess);
            // Item1 is the dictionary of orders used for lookups by delivery id; Item2 is the list
            // of prices on the receipt.
            var ordersAndPrices = accounting.GetOrderAndPricesForReceipt(OFF_Id, REC_Id, transaction);
            var rules = GetRules(ordersAndPrices.Item2, ordersAndPrices.Item1.Values.ToList(), OFF_Id: 0, INH_CUS_Id: 0, INH_CPR_Id: 0);
            var rulesByAccountingType = GetRulesByAccountingType(rules);

            var transactionItems = new List<TransactionItem>();
            // invoice: true sends every unit down the income path. The commission type is 0, so no
            // commission entries can appear.
            var orderAccountingUnits = GetOrderAccountingRows(ordersAndPrices.Item1, ordersAndPrices.Item2, rules, rulesByAccountingType, Taxrates, AccountingTypes, ASC_Id, MRT_Id, OFF_CAC_Id: 0, accountingUseOrderRegion, invoice: true, internalAccounting);

            // Reading Item2[0] throws if the receipt has no prices, so a receipt with at least one
            // price is required.
            var CUR_Id_Customer = ordersAndPrices.Item2[0].PRI_CUR_Id_Customer;
            foreach (var orderAccountingUnit in orderAccountingUnits)
            {
                // The comment joins the receipt id and the delivery id, for example "77 #1203".
                var accountingComment = $"{REC_Id} #{orderAccountingUnit.DEL_Id}";

                AddTransactionItemsBasedOnAccountingUnit(transactionItems, orderAccountingUnit, accountingComment, CUR_Id_Standard, CUR_Id_Customer, CAC_Id: 0, income: true, internalCustomer: internalAccounting);
            }

            // One tax item is created per price rather than per tax rate. CombineAccounts then
            // merges those that share tax id, account, delivery and the other keys. A positive tax
            // amount becomes a credit on the rate's sales-tax account.
            foreach (var p in ordersAndPrices.Item2)
            {
                var transactionItem = new TransactionItem();
                transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Tax;
                transactionItem.Comment = $"{REC_Id} #{p.PRI_DEL_Id}";
                transactionItem.OFF_Id_Content = OFF_Id;
                transactionItem.TAX_Id = p.PRI_TAX_Id;
                transactionItem.SetACC_Id(Taxrates[p.PRI_TAX_Id].TAX_ACC_Id_Tax_Sales, null, RuleSource.Default);
                SetDebetAndCredit(transactionItem, CUR_Id_Standard, CUR_Id_Customer, p.PRI_Tax_Standard, p.PRI_Tax_Customer);
                transactionItems.Add(transactionItem);
            }

            // Runs before the bank item is added, so the bank line is never merged with or netted
            // against the sales and tax lines.
            CombineAccounts(transactionItems);

            var bankTransaction = new TransactionItem();
            bankTransaction.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.BankInbetalingLev;
            bankTransaction.OFF_Id_Content = OFF_Id;
            bankTransaction.SetACC_Id(ACC_Id_BankAccount, null, RuleSource.Default);
            // The bank amount is the sum of price plus tax over all prices, negated so that
            // SetDebetAndCredit books it as a debit. For example, prices 100 + 25 tax and 50 +
            // 12.5 tax give 187.5, which is passed as -187.5 and becomes Debet 187.5.
            var amountIncTaxStandard = ordersAndPrices.Item2.Sum((x => x.PRI_Price_Standard + x.PRI_Tax_Standard));
            var amountIncTaxCustomer = ordersAndPrices.Item2.Sum((x => x.PRI_Price_Customer + x.PRI_Tax_Customer));
            SetDebetAndCredit(bankTransaction, CUR_Id_Standard, CUR_Id_Customer, -amountIncTaxStandard, -amountIncTaxCustomer);

            transactionItems.Add(bankTransaction);

            // The receipt id and user are stamped after all items exist, so the bank item is
            // stamped too.
            foreach (var transItem in transactionItems)
            {
                transItem.REC_Id = REC_Id;
                transItem.USR_Id = USR_Id;
            }
            // Saved with source type CyritiaReceipt, region 0 and the payment date as the
            // accounting date.
            var success = accounting.LocalSaveTransaction(OFF_Id, (int)SBA_SourceBillAccountType.CyritiaReceipt, 0, REC_PaymentDate, transactionItems, transaction);
            return success;
        }

        /// <summary>
        /// Builds and saves the full ledger for one invoice. In order it adds: the receivable line
        /// (external customers only), manual rows, header taxes, rounding, the admin fee, reminder
        /// fees, late-payment interest, and finally the order units. The items are then combined,
        /// rounded to a balanced set, stamped with invoice and user, and saved on the invoice's
        /// accounting date.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Create)]
        [MethodAccess(AOB_AccessObject.Invoices, ACL_AccessLevel.Write)]
        public bool CreateInvoiceAccounting(int OFF_Id, int INH_Id, int ASC_Id, int USR_Id, string IPT_Name)
        {
            var invoice = _serverAccounting.GetInvoice(OFF_Id, INH_Id, ASC_Id);

            var ordersAndPrices = _serverAccounting.GetOrdersAndPricesForInvoice(OFF_Id, INH_Id);
            // The invoice customer is added to the rule lookup under OFF_Id, next to the customers
            // on the orders. The customer price group is passed as 0.
            var rules = GetRules(ordersAndPrices.Item2, ordersAndPrices.Item1.Values.ToList(), OFF_Id, invoice.INH_CUS_Id, 0);
            var rulesByAccountingType = GetRulesByAccountingType(rules);

            var transactionItems = new List<TransactionItem>();

            // Internal customers get no receivable line; instead, their order units get mirrored
            // reverse items in AddTransactionItemsBasedOnAccountingUnit.
            if (!invoice.InternalCustomer)
            {
                var transactionItem = new TransactionItem();
                transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Debit;
                transactionItem.Comment = IPT_Name + " " + invoice.INH_InvoiceNo;
                transactionItem.SetACC_Id(invoice.ACC_Id_Receivable, null, RuleSource.Default);
                // The pay amount is negated so that a positive amount owed becomes a debit on the
                // receivable account; 1250 becomes Debet 1250.
                SetDebetAndCredit(transactionItem, invoice.INH_CUR_Id_Standard, invoice.INH_CUR_Id_Customer, -invoice.INH_PayAmount_Standard, -invoice.INH_PayAmount_Customer);
                transactionItems.Add(transactionItem);
            }

            // For manual rows the unit is only used to resolve accounts and dimensions. Its
            // amounts stay unset, and the posted amounts come straight from the row. Rules can
            // match on tax, invoice-row id, customer and region only, because no other keys are
            // set.
            foreach (var row in invoice.InvoiceRowManuals)
            {
                var transactionItem = new TransactionItem();
                var accountingUnit = new AccountingUnit();
                accountingUnit.TAX_Id = row.INI_TAX_Id;
                accountingUnit.INI_Id = row.INI_Id;
                accountingUnit.CUS_Id = invoice.INH_CUS_Id;
                accountingUnit.REG_Id = invoice.INP_REG_Id;

                // The invoice's InternalCustomer flag selects the internal or the external rule
                // columns.
                ApplyRules(rules, Taxrates, invoice.InternalCustomer, ASC_Id, rulesByAccountingType, accountingUnit);

                transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Kredit;
                transactionItem.Comment = IPT_Name + " " + invoice.INH_InvoiceNo;

                // Copies the resolved sales account, sales dimensions and shared ids from the
                // unit; the amount is set after that.
                SetSalesValuesFromAccountingUnit(transactionItem, accountingUnit);


                SetDebetAndCredit(transactionItem, invoice.INH_CUR_Id_Standard, invoice.INH_CUR_Id_Customer, row.IRM_Amount_Standard, row.IRM_Amount_Customer);
                transactionItems.Add(transactionItem);
            }

            // One tax item per invoice header tax row, credited to that rate's sales-tax account
            // when positive.
            foreach (var tax in invoice.InvoiceHeaderTaxes)
            {
                var transactionItem = new TransactionItem();
                transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Tax;
                transactionItem.Comment = IPT_Name + " " + invoice.INH_InvoiceNo;
                transactionItem.TAX_Id = tax.IHT_TAX_Id;
                transactionItem.SetACC_Id(Taxrates[tax.IHT_TAX_Id].TAX_ACC_Id_Tax_Sales, null, RuleSource.Default);
                SetDebetAndCredit(transactionItem, invoice.INH_CUR_Id_Standard, invoice.INH_CUR_Id_Customer, tax.IHT_Tax_Standard, tax.IHT_Tax_Customer);
                transactionItems.Add(transactionItem);
            }

            // Posted with the stored sign: a positive rounding amount is credited and a negative
            // one is debited.
            if (invoice.INH_RoundAmount_Standard != 0 || invoice.INH_RoundAmount_Customer != 0)
            {
                var transactionItem = new TransactionItem();
                transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Rounded;
                transactionItem.Comment = IPT_Name + " " + invoice.INH_InvoiceNo;
                transactionItem.SetACC_Id(invoice.ASC_ACC_Id_RoundAmount, null, RuleSource.Default);
                SetDebetAndCredit(transactionItem, invoice.INH_CUR_Id_Standard, invoice.INH_CUR_Id_Customer, invoice.INH_RoundAmount_Standard, invoice.INH_RoundAmount_Customer);
                transactionItems.Add(transactionItem);
            }

            // The admin fee account is set on the unit before ApplyRules. The rule and tax-rate
            // steps only fill ACC_Id_Sales while it is 0, so the invoice's admin fee account takes
            // precedence whenever it is non-zero.
            if (invoice.INH_InvAdmFee_Standard != 0 || invoice.INH_InvAdmFee_Customer != 0)
            {
                var accountingUnit = new AccountingUnit();
                accountingUnit.TAX_Id = invoice.INH_TAX_Id_AdminFee;
                accountingUnit.CUS_Id = invoice.INH_CUS_Id;
                accountingUnit.REG_Id = invoice.INP_REG_Id;
                accountingUnit.Amount_Standard = invoice.INH_InvAdmFee_Standard;
                accountingUnit.Amount_Customer = invoice.INH_InvAdmFee_Customer;
                accountingUnit.SetACC_Id_Sales(invoice.ACC_Id_AdminFee, RuleSource.Default);

                ApplyRules(rules, Taxrates, invoice.InternalCustomer, ASC_Id, rulesByAccountingType, accountingUnit);

                var transactionItem = new TransactionItem();

                SetSalesValuesFromAccountingUnit(transactionItem, accountingUnit);

                transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Kredit;
                transactionItem.Comment = IPT_Name + " " + invoice.INH_InvoiceNo;
                SetDebetAndCredit(transactionItem, invoice.INH_CUR_Id_Standard, invoice.INH_CUR_Id_Customer, invoice.INH_InvAdmFee_Standard, invoice.INH_InvAdmFee_Customer);

                transactionItems.Add(transactionItem);
            }

            // Each reminder fee becomes its own Kredit item. Its sales account is preset from the
            // fee, and rules and the tax rate fill only what is still empty.
            foreach (var rf in invoice.InvoiceReminderFees)
            {
                var accountingUnit = new AccountingUnit();
                accountingUnit.TAX_Id = rf.IRF_TAX_Id;
                accountingUnit.CUS_Id = invoice.INH_CUS_Id;
                accountingUnit.REG_Id = invoice.INP_REG_Id;
                accountingUnit.Amount_Standard = rf.IRF_Amount_Standard;
                accountingUnit.Amount_Customer = rf.IRF_Amount_Customer;
                accountingUnit.SetACC_Id_Sales(rf.ACC_Id_Reminder, RuleSource.Default);

                ApplyRules(rules, Taxrates, invoice.InternalCustomer, ASC_Id, rulesByAccountingType, accountingUnit);

                var transactionItem = new TransactionItem();

                SetSalesValuesFromAccountingUnit(transactionItem, accountingUnit);

                transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Kredit;
                transactionItem.Comment = IPT_Name + " " + invoice.INH_InvoiceNo;
                SetDebetAndCredit(transactionItem, invoice.INH_CUR_Id_Standard, invoice.INH_CUR_Id_Customer, rf.IRF_Amount_Standard, rf.IRF_Amount_Customer);

                transactionItems.Add(transactionItem);
            }

            // Interest uses the office's invoice-interest tax id and the invoice's interest
            // account, which is set before rules as with the admin fee.
            if (invoice.INH_LatePaymentInterest_Standard != 0 || invoice.INH_LatePaymentInterest_Customer != 0)
            {
                var accountingUnit = new AccountingUnit();
                accountingUnit.TAX_Id = invoice.OFF_TAX_Id_InvoiceInterest;
                accountingUnit.CUS_Id = invoice.INH_CUS_Id;
                accountingUnit.REG_Id = invoice.INP_REG_Id;
                accountingUnit.Amount_Standard = invoice.INH_LatePaymentInterest_Standard;
                accountingUnit.Amount_Customer = invoice.INH_LatePaymentInterest_Customer;
                accountingUnit.SetACC_Id_Sales(invoice.ACC_Id_Interest, RuleSource.Default);

                ApplyRules(rules, Taxrates, invoice.InternalCustomer, ASC_Id, rulesByAccountingType, accountingUnit);

                var transactionItem = new TransactionItem();

                SetSalesValuesFromAccountingUnit(transactionItem, accountingUnit);

                transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Kredit;
                transactionItem.Comment = IPT_Name + " " + invoice.INH_InvoiceNo;
                SetDebetAndCredit(transactionItem, invoice.INH_CUR_Id_Standard, invoice.INH_CUR_Id_Customer, invoice.INH_LatePaymentInterest_Standard, invoice.INH_LatePaymentInterest_Customer);

                transactionItems.Add(transactionItem);
            }

            // Order units are built with the invoice's resource type and region setting and
            // commission type 0. invoice: true gives the diff handling used for invoices.
            var orderAccountingUnits = GetOrderAccountingRows(ordersAndPrices.Item1, ordersAndPrices.Item2, rules, rulesByAccountingType, Taxrates, AccountingTypes, ASC_Id, invoice.OFF_MRT_Id, OFF_CAC_Id: 0, invoice.OFF_AccountingUseOrderRegion, invoice: true, invoice.InternalCustomer);
            foreach (var orderAccountingUnit in orderAccountingUnits)
            {
                // The comment combines the invoice type name, invoice number, delivery id and the
                // order date formatted as yyyy-MM-dd.
                var accountingComment = IPT_Name + " " + invoice.INH_InvoiceNo + ", " + orderAccountingUnit.DEL_Id + ", " + orderAccountingUnit.DEL_OrderDate.ToString("yyyy-MM-dd");

                AddTransactionItemsBasedOnAccountingUnit(transactionItems, orderAccountingUnit, accountingComment, invoice.INH_CUR_Id_Standard, invoice.INH_CUR_Id_Customer, CAC_Id: 0, income: true, invoice.InternalCustomer);
            }

            // Combining has to come first: it sums unrounded amounts, and the rounding step then
            // balances the totals of the merged, rounded items.
            CombineAccounts(transactionItems);

            RoundAmountsAndAddRoundingItem(transactionItems, invoice.ASC_ACC_Id_RoundAmount, IPT_Name + " " + invoice.INH_InvoiceNo);

            foreach (var transItem in transactionItems)
            {
                transItem.INH_Id = INH_Id;
                transItem.USR_Id = USR_Id;
            }
            // Saved under source type CyritiaCustomerOrder with the invoice's region. The
            // accounting date is taken as a LocalDate from the invoice's AccountingDate.
            var success = _serverAccounting.SaveTransaction(OFF_Id, (int)SBA_SourceBillAccountType.CyritiaCustomerOrder, invoice.INP_REG_Id, LocalDate.FromDateTime(invoice.AccountingDate), transactionItems);
            return success;
        }

        /// <summary>
        /// Creates the items for one accounting unit and appends them. On the income path it adds
        /// an optional diff item and a Kredit for the rest, plus reverse copies for internal
        /// customers. On the cost path it adds a cost debit and, depending on CAC_Id, commission
        /// entries. The unit's amounts are changed on the income path, so a unit must not be passed
        /// twice.
        /// </summary>
        private static void AddTransactionItemsBasedOnAccountingUnit(List<TransactionItem> transactionItems, AccountingUnit orderAccountingUnit, string comment, int CUR_Id_Standard, int CUR_Id_Customer, int CAC_Id, bool income, bool internalCustomer)
        {
            // Only the standard-currency values are checked, so a unit with zero standard amount
            // and diff is skipped even if it has customer-currency amounts.
            if (orderAccountingUnit.Amount_Standard == 0 && orderAccountingUnit.Diff_Standard == 0)
            {
                return;
            }
            if (income)
            {
                // A separate diff item is written only when a diff account was resolved and the
                // diff is non-zero. Otherwise the whole amount, diff included, goes into the
                // Kredit item below.
                if (orderAccountingUnit.ACC_Id_Diff != 0 && orderAccountingUnit.Diff_Standard != 0)
                {
                    var transactionItem = new TransactionItem();
                    transactionItem.AccountingUnit = orderAccountingUnit;
                    transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Forskelssalg;
                    transactionItem.Comment = comment;
                    SetDiffValuesFromAccountingUnit(transactionItem, orderAccountingUnit);
                    SetDebetAndCredit(transactionItem, CUR_Id_Standard, CUR_Id_Customer, orderAccountingUnit.Diff_Standard, orderAccountingUnit.Diff_Customer);
                    transactionItems.Add(transactionItem);

                    // Internal customers get a clone of the diff item, placed on the reverse sales
                    // account and reverse dimensions, with debit and credit swapped by
                    // AddReverseItem.
                    if (internalCustomer)
                    {
                        var reverseItem = transactionItem.Clone();
                        reverseItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.VirkForskelssalg;
                        SetReverseValuesFromAccountingUnit(reverseItem, orderAccountingUnit);
                        AddReverseItem(transactionItems, reverseItem);
                    }

                    // The diff is taken out of the unit itself so that the Kredit item carries
                    // only the rest. For example, amount 1000 and diff 200 give a Forskelssalg
                    // credit of 200 and a Kredit credit of 800.
                    orderAccountingUnit.Amount_Standard -= orderAccountingUnit.Diff_Standard;
                    orderAccountingUnit.Amount_Customer -= orderAccountingUnit.Diff_Customer;
                }

                var transactionItem2 = new TransactionItem();

                transactionItem2.AccountingUnit = orderAccountingUnit;
                transactionItem2.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Kredit;
                transactionItem2.Comment = comment;

                SetSalesValuesFromAccountingUnit(transactionItem2, orderAccountingUnit);

                SetDebetAndCredit(transactionItem2, CUR_Id_Standard, CUR_Id_Customer, orderAccountingUnit.Amount_Standard, orderAccountingUnit.Amount_Customer);
                transactionItems.Add(transactionItem2);

                // Internal customers also get a reverse copy of the Kredit item, booked on the
                // opposite side of the reverse accounts.
                if (internalCustomer)
                {
                    var reverseItem2 = transactionItem2.Clone();
                    reverseItem2.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.VirkKredit;
                    SetReverseValuesFromAccountingUnit(reverseItem2, orderAccountingUnit);
                    AddReverseItem(transactionItems, reverseItem2);
                }
            }
            else
            {
                // The cost path cannot proceed without a cost account, even after the tax-rate
                // defaults have been applied. The exception aborts the whole supplier bill or
                // preview.
                if (orderAccountingUnit.ACC_Id_Cost == 0)
                {
                    throw new Exception("Cost account missing for order accounting unit");
                }
                if (orderAccountingUnit.Amount_Standard != 0)
                {
                    var transactionItem = new TransactionItem();
                    transactionItem.AccountingUnit = orderAccountingUnit;
                    transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Cost;
                    transactionItem.Comment = comment;

                    SetCostValuesFromAccountingUnit(transactionItem, orderAccountingUnit);
                    // The amount is negated so that a positive cost becomes a debit on the cost
                    // account.
                    SetDebetAndCredit(transactionItem, CUR_Id_Standard, CUR_Id_Customer, -orderAccountingUnit.Amount_Standard, -orderAccountingUnit.Amount_Customer);
                    transactionItems.Add(transactionItem);
                }

                // Commission entries are written only when a commission account is set, the diff
                // is non-zero and a commission type is given. CAC_Id values other than 1, 2 and 3
                // add nothing.
                if (orderAccountingUnit.ACC_Id_Commission > 0 && orderAccountingUnit.Diff_Standard != 0 && CAC_Id != 0)
                {
                    switch (CAC_Id)
                    {
                        // Type 1 moves the diff from the commission account to the sales account
                        // with two Kredit items that cancel out. With diff 200, nt1 gets Debet 200
                        // on the commission account and nt2 gets Credit 200 on the sales account.
                        // nt1 keeps the sales dimensions because only its account is replaced.
                        case 1:
                            var nt1 = new TransactionItem();
                            nt1.AccountingUnit = orderAccountingUnit;
                            nt1.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Kredit;
                            nt1.Comment = comment;
                            SetSalesValuesFromAccountingUnit(nt1, orderAccountingUnit);
                            nt1.SetACC_Id(orderAccountingUnit.ACC_Id_Commission, orderAccountingUnit.RuleUsedFor_ACC_Id_Commission, orderAccountingUnit.RuleSourceFor_ACC_Id_Commission);
                            SetDebetAndCredit(nt1, CUR_Id_Standard, CUR_Id_Customer, -orderAccountingUnit.Diff_Standard, -orderAccountingUnit.Diff_Customer);
                            transactionItems.Add(nt1);

                            var nt2 = new TransactionItem();
                            nt2.AccountingUnit = orderAccountingUnit;
                            nt2.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Kredit;
                            nt2.Comment = comment;
                            SetSalesValuesFromAccountingUnit(nt2, orderAccountingUnit);
                            SetDebetAndCredit(nt2, CUR_Id_Standard, CUR_Id_Customer, orderAccountingUnit.Diff_Standard, orderAccountingUnit.Diff_Customer);
                            transactionItems.Add(nt2);
                            break;
                        // Type 2 also books tax on the diff at the unit's PRI_TaxRate. With diff
                        // 200 and a rate of 0.25: nt3 credits 200 to cost, nt4 credits 50 to tax
                        // cost, nt5 debits 200 to commission, and nt6 debits 50 to sales tax. The
                        // four lines net to zero.
                        case 2:
                            var nt3 = new TransactionItem();
                            nt3.AccountingUnit = orderAccountingUnit;
                            nt3.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Cost;
                            nt3.Comment = comment;

                            SetCostValuesFromAccountingUnit(nt3, orderAccountingUnit);
                            SetDebetAndCredit(nt3, CUR_Id_Standard, CUR_Id_Customer, orderAccountingUnit.Diff_Standard, orderAccountingUnit.Diff_Customer);
                            transactionItems.Add(nt3);

                            var nt4 = new TransactionItem();
                            nt4.AccountingUnit = orderAccountingUnit;
                            nt4.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.TaxCost;
                            nt4.Comment = comment;

                            // Tax lines take only the shared ids, with no EU dimensions, and then
                            // get the unit's tax-cost account.
                            SetValuesFromAccountingUnit(nt4, orderAccountingUnit);
                            nt4.SetACC_Id(orderAccountingUnit.ACC_Id_Tax_Cost, null, RuleSource.Default);

                            SetDebetAndCredit(nt4, CUR_Id_Standard, CUR_Id_Customer, orderAccountingUnit.Diff_Standard * orderAccountingUnit.PRI_TaxRate, orderAccountingUnit.Diff_Customer * orderAccountingUnit.PRI_TaxRate);
                            transactionItems.Add(nt4);

                            var nt5 = new TransactionItem();
                            nt5.AccountingUnit = orderAccountingUnit;
                            nt5.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Kredit;
                            nt5.Comment = comment;

                            SetSalesValuesFromAccountingUnit(nt5, orderAccountingUnit);
                            nt5.SetACC_Id(orderAccountingUnit.ACC_Id_Commission, orderAccountingUnit.RuleUsedFor_ACC_Id_Commission, orderAccountingUnit.RuleSourceFor_ACC_Id_Commission);

                            SetDebetAndCredit(nt5, CUR_Id_Standard, CUR_Id_Customer, -orderAccountingUnit.Diff_Standard, -orderAccountingUnit.Diff_Customer);
                            transactionItems.Add(nt5);

                            var nt6 = new TransactionItem();
                            nt6.AccountingUnit = orderAccountingUnit;
                            nt6.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Tax;
                            nt6.Comment = comment;

                            SetValuesFromAccountingUnit(nt6, orderAccountingUnit);
                            nt6.SetACC_Id(orderAccountingUnit.ACC_Id_Tax_Sales, null, RuleSource.Default);

                            SetDebetAndCredit(nt6, CUR_Id_Standard, CUR_Id_Customer, -orderAccountingUnit.Diff_Standard * orderAccountingUnit.PRI_TaxRate, -orderAccountingUnit.Diff_Customer * orderAccountingUnit.PRI_TaxRate);
                            transactionItems.Add(nt6);
                            break;
                        // Type 3 credits the diff to the cost account and debits the same diff to
                        // the commission account, and both items are typed Cost. With diff 200,
                        // that is Credit 200 and Debet 200.
                        case 3:
                            var transactionItem3 = new TransactionItem();
                            transactionItem3.AccountingUnit = orderAccountingUnit;
                            transactionItem3.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Cost;
                            transactionItem3.Comment = comment;

                            SetCostValuesFromAccountingUnit(transactionItem3, orderAccountingUnit);
                            SetDebetAndCredit(transactionItem3, CUR_Id_Standard, CUR_Id_Customer, orderAccountingUnit.Diff_Standard, orderAccountingUnit.Diff_Customer);
                            transactionItems.Add(transactionItem3);

                            var transactionItem4 = new TransactionItem();
                            transactionItem4.AccountingUnit = orderAccountingUnit;
                            transactionItem4.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Cost;
                            transactionItem4.Comment = comment;

                            SetCostValuesFromAccountingUnit(transactionItem4, orderAccountingUnit);
                            transactionItem4.SetACC_Id(orderAccountingUnit.ACC_Id_Commission, orderAccountingUnit.RuleUsedFor_ACC_Id_Commission, orderAccountingUnit.RuleSourceFor_ACC_Id_Commission);

                            SetDebetAndCredit(transactionItem4, CUR_Id_Standard, CUR_Id_Customer, -orderAccountingUnit.Diff_Standard, -orderAccountingUnit.Diff_Customer);
                            transactionItems.Add(transactionItem4);
                            break;
                    }

                }
            }
        }

        /// <summary>
        /// Runs three passes over the list: it merges items that TransactionItemsCanBeFlattened
        /// accepts by summing their sides, nets each item's debit against its credit, and then
        /// removes items that end at zero. The list is changed in place.
        /// </summary>
        internal static void CombineAccounts(List<TransactionItem> transactionItems)
        {
            for (int i = 0; i < transactionItems.Count; i++)
            {
                for (int j = i + 1; j < transactionItems.Count; j++)
                {
                    // Each pair is compared, so the cost grows with the square of the item count.
                    // After RemoveAt, j is decremented so that the item that moved into slot j is
                    // still checked.
                    if (TransactionItemsCanBeFlattened(transactionItems[i], transactionItems[j]))
                    {
                        transactionItems[i].Debet += transactionItems[j].Debet;
                        transactionItems[i].Credit += transactionItems[j].Credit;
                        // Customer-currency sums are only formed when at least one side has a
                        // value, so items without customer amounts stay null instead of becoming
                        // 0.
                        if (transactionItems[i].Debet_Customer != null || transactionItems[j].Debet_Customer != null)
                        {
                            transactionItems[i].Debet_Customer = (transactionItems[i].Debet_Customer ?? 0) + (transactionItems[j].Debet_Customer ?? 0);
                        }
                        if (transactionItems[i].Credit_Customer != null || transactionItems[j].Credit_Customer != null)
                        {
                            transactionItems[i].Credit_Customer = (transactionItems[i].Credit_Customer ?? 0) + (transactionItems[j].Credit_Customer ?? 0);
                        }
                        transactionItems.RemoveAt(j);
                        j--;
                    }
                }
            }

            foreach (var transactionItem in transactionItems)
            {
                // Leaves at most one side non-zero. For example, Debet 300 and Credit 120 become
                // Debet 180 and Credit 0; equal sides both become 0.
                if (transactionItem.Debet != 0 && transactionItem.Credit != 0)
                {
                    if (transactionItem.Debet > transactionItem.Credit)
                    {
                        transactionItem.Debet -= transactionItem.Credit;
                        transactionItem.Credit = 0;
                    }
                    else
                    {
                        transactionItem.Credit -= transactionItem.Debet;
                        transactionItem.Debet = 0;
                    }
                }
                // Customer amounts are netted only when both sides are non-null. On a tie, the
                // else branch sets both to 0.
                if (transactionItem.Debet_Customer != null && transactionItem.Credit_Customer != null)
                {
                    if (transactionItem.Debet_Customer > transactionItem.Credit_Customer)
                    {
                        transactionItem.Debet_Customer -= transactionItem.Credit_Customer.Value;
                        transactionItem.Credit_Customer = 0;
                    }
                    else
                    {
                        transactionItem.Credit_Customer -= transactionItem.Debet_Customer.Value;
                        transactionItem.Debet_Customer = 0;
                    }
                }
            }

            // Walks backwards so RemoveAt does not skip items. Zero items of type LevFaktura and
            // Debit are kept, so the payable or receivable line stays in the set even when it nets
            // to 0.
            for (var i = transactionItems.Count - 1; i >= 0; i--)
            {
                if (transactionItems[i].Debet == 0 && transactionItems[i].Credit == 0 && (transactionItems[i].Debet_Customer == 0 || transactionItems[i].Debet_Customer == null) && (transactionItems[i].Credit_Customer == 0 || transactionItems[i].Credit_Customer == null) && transactionItems[i].SIT_Id != (int)SIT_SalesLedgerTransactionItemType.LevFaktura && transactionItems[i].SIT_Id != (int)SIT_SalesLedgerTransactionItemType.Debit)
                {
                    transactionItems.RemoveAt(i);
                }
            }
        }

        /// <summary>
        /// Swaps debit and credit in both currencies on the item passed in, then appends it, so the
        /// caller's clone is changed.
        /// </summary>
        internal static void AddReverseItem(List<TransactionItem> transactionItems, TransactionItem reverseItem)
        {
            var oldDebet = reverseItem.Debet;
            reverseItem.Debet = reverseItem.Credit;
            reverseItem.Credit = oldDebet;

            var oldDebetCustomer = reverseItem.Debet_Customer;
            reverseItem.Debet_Customer = reverseItem.Credit_Customer;
            reverseItem.Credit_Customer = oldDebetCustomer;

            transactionItems.Add(reverseItem);
        }

        /// <summary>
        /// Rounds every amount to 2 decimals, away from zero, and then, if the rounded set no
        /// longer balances, adds one Rounded item on the given account for the difference.
        /// totalDebet is the standard net (debits minus credits), and totalCredit is the same net
        /// in customer currency.
        /// </summary>
        internal static void RoundAmountsAndAddRoundingItem(List<TransactionItem> transactionItems, int ASC_ACC_Id_RoundAmount, string comment)
        {
            foreach (var transactionItem in transactionItems)
            {
                transactionItem.Debet = Math.Round(transactionItem.Debet, 2, MidpointRounding.AwayFromZero);
                transactionItem.Credit = Math.Round(transactionItem.Credit, 2, MidpointRounding.AwayFromZero);
                transactionItem.Debet_Customer = transactionItem.Debet_Customer != null ? Math.Round((decimal)transactionItem.Debet_Customer, 2, MidpointRounding.AwayFromZero) : null;
                transactionItem.Credit_Customer = transactionItem.Credit_Customer != null ? Math.Round((decimal)transactionItem.Credit_Customer, 2, MidpointRounding.AwayFromZero) : null;

            }

            var totalDebetStandard = transactionItems.Sum((TransactionItem x) => x.Debet);
            var totalCreditStandard = transactionItems.Sum((TransactionItem x) => x.Credit);

            var totalDebetCustomer = transactionItems.Sum((TransactionItem x) => x.Debet_Customer ?? 0);
            var totalCreditCustomer = transactionItems.Sum((TransactionItem x) => x.Credit_Customer ?? 0);

            var totalDebet = totalDebetStandard - totalCreditStandard;
            var totalCredit = totalDebetCustomer - totalCreditCustomer;

            // For example, debits of 100.00 and credits of 99.99 give a net of 0.01, so a Credit
            // of 0.01 is added and the totals balance. A net of -0.02 instead gives a Debet of
            // 0.02.
            if (totalDebet != 0 || totalCredit != 0)
            {
                var newTransactionItem = new TransactionItem();
                newTransactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Rounded;
                newTransactionItem.Comment = comment;
                newTransactionItem.SetACC_Id(ASC_ACC_Id_RoundAmount, null, RuleSource.Default);
                if (totalDebet > 0)
                {
                    newTransactionItem.Credit = totalDebet;
                }
                else
                {
                    newTransactionItem.Debet = -totalDebet;
                }
                // The customer-currency sides are set only when the customer net is non-zero, so
                // they stay null when only the standard currency is off.
                if (totalCredit > 0)
                {
                    newTransactionItem.Credit_Customer = totalCredit;
                    newTransactionItem.Debet_Customer = 0;
                }
                else if (totalCredit < 0)
                {
                    newTransactionItem.Debet_Customer = -totalCredit;
                    newTransactionItem.Credit_Customer = 0;
                }
                transactionItems.Add(newTransactionItem);
            }
        }

        /// <summary>
        /// Two items merge only when every identity field matches: delivery, type, account, tax,
        /// region, five EU dimensions, office, shipment, service, expense, direct expense, price
        /// item, consignment, bill addition and customer currency. For the five types listed in the
        /// switch, items merge even if their debit or credit signs differ. For all other types the
        /// signs of both sides must match, so a debit-only item and a credit-only item stay
        /// separate.
        /// </summary>
        internal static bool TransactionItemsCanBeFlattened(TransactionItem a, TransactionItem b)
        {
            var modifiableLines = a.SIT_Id switch
            {
                (int)SIT_SalesLedgerTransactionItemType.Kredit or
                (int)SIT_SalesLedgerTransactionItemType.Tax or
                (int)SIT_SalesLedgerTransactionItemType.Cost or
                (int)SIT_SalesLedgerTransactionItemType.TaxCost or
                (int)SIT_SalesLedgerTransactionItemType.Forskelssalg => true,
                _ => false,
            };

            return a.DEL_Id == b.DEL_Id &&
                   a.SIT_Id == b.SIT_Id &&
                   a.ACC_Id == b.ACC_Id &&
                   a.TAX_Id == b.TAX_Id &&
                   a.REG_Id == b.REG_Id &&
                   a.EU1_Id == b.EU1_Id &&
                   a.EU2_Id == b.EU2_Id &&
                   a.EU3_Id == b.EU3_Id &&
                   a.EU4_Id == b.EU4_Id &&
                   a.EU5_Id == b.EU5_Id &&
                   a.OFF_Id_Content == b.OFF_Id_Content &&
                   a.SHI_Id == b.SHI_Id &&
                   a.PAS_Id == b.PAS_Id &&
                   a.PEX_Id == b.PEX_Id &&
                   a.DEX_Id == b.DEX_Id &&
                   a.PIT_Id == b.PIT_Id &&
                   a.DEL_Id_Consignment == b.DEL_Id_Consignment &&
                   a.SBA_Id == b.SBA_Id &&
                   a.CUR_Id_Customer == b.CUR_Id_Customer &&
                   (Math.Sign(a.Debet) == Math.Sign(b.Debet) || modifiableLines) &&
                   (Math.Sign(a.Credit) == Math.Sign(b.Credit) || modifiableLines);
        }

        /// <summary>
        /// Puts the unit's sales account and sales dimensions on the item, each with the rule and
        /// source that set it, then copies the shared ids.
        /// </summary>
        private static void SetSalesValuesFromAccountingUnit(TransactionItem t, AccountingUnit accounting)
        {
            t.SetACC_Id(accounting.ACC_Id_Sales, accounting.RuleUsedFor_ACC_Id_Sales, accounting.RuleSourceFor_ACC_Id_Sales);
            t.SetEU1_Id(accounting.EU1_Id_Sales, accounting.RuleUsedFor_EU1_Id_Sales, accounting.RuleSourceFor_EU1_Id_Sales);
            t.SetEU2_Id(accounting.EU2_Id_Sales, accounting.RuleUsedFor_EU2_Id_Sales, accounting.RuleSourceFor_EU2_Id_Sales);
            t.SetEU3_Id(accounting.EU3_Id_Sales, accounting.RuleUsedFor_EU3_Id_Sales, accounting.RuleSourceFor_EU3_Id_Sales);
            t.SetEU4_Id(accounting.EU4_Id_Sales, accounting.RuleUsedFor_EU4_Id_Sales, accounting.RuleSourceFor_EU4_Id_Sales);
            t.SetEU5_Id(accounting.EU5_Id_Sales, accounting.RuleUsedFor_EU5_Id_Sales, accounting.RuleSourceFor_EU5_Id_Sales);

            SetValuesFromAccountingUnit(t, accounting);
        }

        /// <summary>
        /// Used for the reverse copies of both the Kredit and the diff items. It takes
        /// ACC_Id_Sales_Reverse and the reverse dimensions.
        /// </summary>
        private static void SetReverseValuesFromAccountingUnit(TransactionItem t, AccountingUnit accounting)
        {
            t.SetACC_Id(accounting.ACC_Id_Sales_Reverse, accounting.RuleUsedFor_ACC_Id_Sales_Reverse, accounting.RuleSourceFor_ACC_Id_Sales_Reverse);
            t.SetEU1_Id(accounting.EU1_Id_Reverse, accounting.RuleUsedFor_EU1_Id_Reverse, accounting.RuleSourceFor_EU1_Id_Reverse);
            t.SetEU2_Id(accounting.EU2_Id_Reverse, accounting.RuleUsedFor_EU2_Id_Reverse, accounting.RuleSourceFor_EU2_Id_Reverse);
            t.SetEU3_Id(accounting.EU3_Id_Reverse, accounting.RuleUsedFor_EU3_Id_Reverse, accounting.RuleSourceFor_EU3_Id_Reverse);
            t.SetEU4_Id(accounting.EU4_Id_Reverse, accounting.RuleUsedFor_EU4_Id_Reverse, accounting.RuleSourceFor_EU4_Id_Reverse);
            t.SetEU5_Id(accounting.EU5_Id_Reverse, accounting.RuleUsedFor_EU5_Id_Reverse, accounting.RuleSourceFor_EU5_Id_Reverse);

            SetValuesFromAccountingUnit(t, accounting);
        }

        /// <summary>
        /// Used for cost lines and, in the supplier-bill additions, for positive amounts.
        /// </summary>
        private static void SetCostValuesFromAccountingUnit(TransactionItem t, AccountingUnit accounting)
        {
            t.SetACC_Id(accounting.ACC_Id_Cost, accounting.RuleUsedFor_ACC_Id_Cost, accounting.RuleSourceFor_ACC_Id_Cost);
            t.SetEU1_Id(accounting.EU1_Id_Cost, accounting.RuleUsedFor_EU1_Id_Cost, accounting.RuleSourceFor_EU1_Id_Cost);
            t.SetEU2_Id(accounting.EU2_Id_Cost, accounting.RuleUsedFor_EU2_Id_Cost, accounting.RuleSourceFor_EU2_Id_Cost);
            t.SetEU3_Id(accounting.EU3_Id_Cost, accounting.RuleUsedFor_EU3_Id_Cost, accounting.RuleSourceFor_EU3_Id_Cost);
            t.SetEU4_Id(accounting.EU4_Id_Cost, accounting.RuleUsedFor_EU4_Id_Cost, accounting.RuleSourceFor_EU4_Id_Cost);
            t.SetEU5_Id(accounting.EU5_Id_Cost, accounting.RuleUsedFor_EU5_Id_Cost, accounting.RuleSourceFor_EU5_Id_Cost);

            SetValuesFromAccountingUnit(t, accounting);
        }

        /// <summary>
        /// Uses the diff account with the sales dimensions, so diff lines share their dimensions
        /// with the matching Kredit line.
        /// </summary>
        private static void SetDiffValuesFromAccountingUnit(TransactionItem t, AccountingUnit accounting)
        {
            t.SetACC_Id(accounting.ACC_Id_Diff, accounting.RuleUsedFor_ACC_Id_Diff, accounting.RuleSourceFor_ACC_Id_Diff);
            t.SetEU1_Id(accounting.EU1_Id_Sales, accounting.RuleUsedFor_EU1_Id_Sales, accounting.RuleSourceFor_EU1_Id_Sales);
            t.SetEU2_Id(accounting.EU2_Id_Sales, accounting.RuleUsedFor_EU2_Id_Sales, accounting.RuleSourceFor_EU2_Id_Sales);
            t.SetEU3_Id(accounting.EU3_Id_Sales, accounting.RuleUsedFor_EU3_Id_Sales, accounting.RuleSourceFor_EU3_Id_Sales);
            t.SetEU4_Id(accounting.EU4_Id_Sales, accounting.RuleUsedFor_EU4_Id_Sales, accounting.RuleSourceFor_EU4_Id_Sales);
            t.SetEU5_Id(accounting.EU5_Id_Sales, accounting.RuleUsedFor_EU5_Id_Sales, accounting.RuleSourceFor_EU5_Id_Sales);

            SetValuesFromAccountingUnit(t, accounting);
        }

        /// <summary>
        /// These shared ids are also part of the merge key in TransactionItemsCanBeFlattened, so
        /// they decide which lines CombineAccounts may merge.
        /// </summary>
        private static void SetValuesFromAccountingUnit(TransactionItem t, AccountingUnit accountingUnit)
        {
            t.TAX_Id = accountingUnit.TAX_Id;
            t.REG_Id = accountingUnit.REG_Id;
            t.OFF_Id_Content = accountingUnit.OFF_Id_Content;
            t.DEL_Id = accountingUnit.DEL_Id;
            t.SHI_Id = accountingUnit.SHI_Id;
            t.PAS_Id = accountingUnit.PAS_Id;
            t.PEX_Id = accountingUnit.PEX_Id;
            t.DEX_Id = accountingUnit.DEX_Id;
            t.PIT_Id = accountingUnit.PIT_Id;
            t.DEL_Id_Consignment = accountingUnit.DEL_Id_Consignment;
            t.SBA_Id = accountingUnit.SBA_Id;
        }

        /// <summary>
        /// A positive amount becomes Credit, and zero or a negative amount becomes Debet, holding
        /// the amount's absolute value. Only that one side is written; the other keeps its current
        /// value. Customer-currency amounts and CUR_Id_Customer are written only when the customer
        /// currency differs from the standard one, and then both customer sides are set, one of
        /// them to 0. For example, -50 gives Debet 50.
        /// </summary>
        private static void SetDebetAndCredit(TransactionItem t, int CUR_Id_Standard, int CUR_Id_Customer, decimal amount, decimal amount_Customer)
        {
            if (amount > 0)
            {
                t.Credit = amount;
            }
            else
            {
                t.Debet = -amount;
            }
            if (CUR_Id_Customer != CUR_Id_Standard)
            {
                t.CUR_Id_Customer = CUR_Id_Customer;
                if (amount_Customer > 0)
                {
                    t.Credit_Customer = amount_Customer;
                    t.Debet_Customer = 0;
                }
                else
                {
                    t.Debet_Customer = -amount_Customer;
                    t.Credit_Customer = 0;
                }
            }
        }

        /// <summary>
        /// Builds and saves the ledger for one supplier bill: the payable line, bill additions,
        /// bill taxes, rounding, and the order units on the cost path. The items are then combined,
        /// rounded, stamped with bill and user, given a region when they have none, and saved on
        /// the bill date.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SupplierBill, ACL_AccessLevel.Write)]
        public bool CreateSupplierBillAccounting(int OFF_Id, int SBI_Id, int ASC_Id, int USR_Id)
        {
            var ordersAndPrices = _serverAccounting.GetOrdersAndPricesForSupplierBill(OFF_Id, SBI_Id);
            // Supplier bills pass no office, customer or price-group overrides to the rule lookup.
            var rules = GetRules(ordersAndPrices.Item2, ordersAndPrices.Item1.Values.ToList(), 0, 0, 0);
            var rulesByAccountingType = GetRulesByAccountingType(rules);

            var supplierBill = _serverAccounting.GetSupplierBill(OFF_Id, SBI_Id, ASC_Id);
            var transactionItems = new List<TransactionItem>();

            var transactionItem = new TransactionItem();
            transactionItem.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.LevFaktura;
            transactionItem.Comment = supplierBill.SPT_Name + " " + supplierBill.SBI_BillNo;
            transactionItem.SetACC_Id(supplierBill.ACC_Id_Payable, null, RuleSource.Default);
            // The pay amount is passed without negation, so a positive amount owed is credited to
            // the payable account; this is the opposite sign to the invoice receivable line.
            SetDebetAndCredit(transactionItem, supplierBill.OFF_CUR_Id, supplierBill.SBI_CUR_Id, supplierBill.PayAmount_Standard, supplierBill.PayAmount_Customer);
            transactionItems.Add(transactionItem);

            foreach (var ta in supplierBill.BillAdditions)
            {
                var tr = new TransactionItem();

                // An addition without its own region takes the bill's region.
                var regId = ta.REG_Id == 0 ? supplierBill.SBP_REG_Id : ta.REG_Id;

                var accountingUnit = new AccountingUnit
                {
                    SBA_Id = ta.SBA_Id,
                    TAX_Id = ta.TAX_Id,
                    BAT_Id = ta.BAT_Id,
                    REG_Id = regId,
                    OFF_Id_Resource = supplierBill.OFF_Id,
                    VHC_Id = ta.VHC_Id,
                    EMP_Id = ta.EMP_Id,
                    SCO_Id = supplierBill.SBI_SCO_Id,
                    Amount_Standard = ta.SBA_Amount_Standard,
                    Amount_Customer = ta.SBA_Amount_Customer
                };

                // External rule columns are used (useInternalAccounting false). Rules can match on
                // the addition's bill-addition type, tax, region, resource office, vehicle,
                // employee and broker.
                ApplyRules(rules, Taxrates, false, ASC_Id, rulesByAccountingType, accountingUnit);

                tr.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Cost;
                tr.Comment = supplierBill.SPT_Name + " " + supplierBill.SBI_BillNo;

                // A positive addition takes the cost account and cost dimensions. A zero or
                // negative addition takes the sales account and sales dimensions, but its type
                // stays Cost.
                if (ta.SBA_Amount_Standard > 0 || ta.SBA_Amount_Customer > 0)
                {
                    SetCostValuesFromAccountingUnit(tr, accountingUnit);
                }
                else
                {
                    SetSalesValuesFromAccountingUnit(tr, accountingUnit);
                }


                // Negated, so a positive addition becomes a debit.
                SetDebetAndCredit(tr, supplierBill.OFF_CUR_Id, supplierBill.SBI_CUR_Id, -ta.SBA_Amount_Standard, -ta.SBA_Amount_Customer);
                transactionItems.Add(tr);
            }

            foreach (var tax in supplierBill.BillTaxes)
            {
                var tr = new TransactionItem();
                // Both branches set the TaxCost type; only the account differs: the rate's
                // sales-tax account for sales taxes and its cost-tax account otherwise.
                if (tax.IsSalesTax)
                {
                    tr.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.TaxCost;
                    tr.SetACC_Id(Taxrates[tax.TAX_Id].TAX_ACC_Id_Tax_Sales, null, RuleSource.Default);
                }
                else
                {
                    tr.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.TaxCost;
                    tr.SetACC_Id(Taxrates[tax.TAX_Id].TAX_ACC_Id_Tax_Cost, null, RuleSource.Default);
                }
                tr.Comment = supplierBill.SPT_Name + " " + supplierBill.SBI_BillNo;
                tr.TAX_Id = tax.TAX_Id;
                // Negated, so positive bill tax is debited.
                SetDebetAndCredit(tr, supplierBill.OFF_CUR_Id, supplierBill.SBI_CUR_Id, -tax.Tax_Standard, -tax.Tax_Customer);
                transactionItems.Add(tr);

            }

            if (supplierBill.RoundAmount_Standard != 0 || supplierBill.RoundAmount_Customer != 0)
            {
                var tr = new TransactionItem();
                tr.SIT_Id = (int)SIT_SalesLedgerTransactionItemType.Rounded;
                tr.Comment = supplierBill.SPT_Name + " " + supplierBill.SBI_BillNo;
                tr.SetACC_Id(supplierBill.ASC_ACC_Id_RoundAmount, null, RuleSource.Default);
                // Negated here, so the sign is opposite to the invoice rounding line.
                SetDebetAndCredit(tr, supplierBill.OFF_CUR_Id, supplierBill.SBI_CUR_Id, -supplierBill.RoundAmount_Standard, -supplierBill.RoundAmount_Customer);
                transactionItems.Add(tr);
            }

            // invoice: false keeps the diffs of addition prices and sends every unit down the cost
            // path. The bill's CAC_Id then chooses the commission entries.
            var orderAccountingUnits = GetOrderAccountingRows(ordersAndPrices.Item1, ordersAndPrices.Item2, rules, rulesByAccountingType, Taxrates, AccountingTypes, ASC_Id, supplierBill.OFF_MRT_Id, supplierBill.OFF_CAC_Id, supplierBill.OFF_AccountingUseOrderRegion, invoice: false, useInternalAccounting: false);
            foreach (var orderAccountingUnit in orderAccountingUnits)
            {
                var accountingComment = supplierBill.SPT_Name + " " + supplierBill.SBI_BillNo + ", " + orderAccountingUnit.DEL_Id;

                AddTransactionItemsBasedOnAccountingUnit(transactionItems, orderAccountingUnit, accountingComment, supplierBill.OFF_CUR_Id, supplierBill.SBI_CUR_Id, supplierBill.OFF_CAC_Id, income: false, internalCustomer: false);
            }

            CombineAccounts(transactionItems);

            RoundAmountsAndAddRoundingItem(transactionItems, supplierBill.ASC_ACC_Id_RoundAmount, supplierBill.SPT_Name + " " + supplierBill.SBI_BillNo);

            foreach (var transItem in transactionItems)
            {
                transItem.SBI_Id = SBI_Id;
                transItem.USR_Id = USR_Id;

                // The region is filled in after combining and rounding, so items that only
                // differed by a region of 0 were not merged, and the rounding item also gets the
                // bill's region.
                if (transItem.REG_Id == 0)
                {
                    transItem.REG_Id = supplierBill.SBP_REG_Id;
                }
            }

            var success = _serverAccounting.DeleteAndSaveBillTransactions(OFF_Id, SBI_Id, (int)SBA_SourceBillAccountType.CyritiaSupplierBill, supplierBill.SBP_REG_Id, LocalDate.FromDateTime(supplierBill.SBI_BillDate), transactionItems);

            return success;
        }

        /// <summary>
        /// Splits each price into accounting units and fills their accounts, keeping units in price
        /// order. Rules in group 19 are tried first, with the office id, so for any field they fill
        /// they win over all later steps. ApplyRules then fills the rest. orders must hold every
        /// price's PRI_DEL_Id or the lookup throws.
        /// </summary>
        internal static List<AccountingUnit> GetOrderAccountingRows(Dictionary<int, Delivery> orders, List<Price> prices, List<AccountingRule> rules, Dictionary<int, List<AccountingRule>> rulesByAccountingType, Dictionary<int, Taxrate> taxrates, Dictionary<int, PriceAccountingType> accountingTypes, int ASC_Id, int OFF_MRT_Id, int OFF_CAC_Id, bool OFF_AccountingUseOrderRegion, bool invoice, bool useInternalAccounting)
        {
            var orderAccountingUnits = new List<AccountingUnit>();
            foreach (var price in prices)
            {
                var pricesAccountingUnits = GetAccountingUnitsForPrice(price, orders[price.PRI_DEL_Id], accountingTypes, invoice, OFF_MRT_Id, OFF_AccountingUseOrderRegion);
                foreach (var accountingUnit in pricesAccountingUnits)
                {
                    if (rulesByAccountingType.TryGetValue(19, out List<AccountingRule> itemRules))
                    {
                        foreach (var r in itemRules)
                        {
                            SetValuesFromRuleIfMatch(r, accountingUnit, useInternalAccounting, ASC_Id);
                        }
                    }

                    ApplyRules(rules, taxrates, useInternalAccounting, ASC_Id, rulesByAccountingType, accountingUnit);
                }

                orderAccountingUnits.AddRange(pricesAccountingUnits);
            }

            return orderAccountingUnits;
        }

        /// <summary>
        /// Tries rule groups in a fixed order, and because every setter fills only empty fields,
        /// earlier groups take precedence: group 0, then the group of the unit's PCC_PAE_Id, then
        /// group 1, then the full sorted list, and finally the tax-rate defaults. Rules from the
        /// earlier groups are tried again in the full list, which only fills fields that are still
        /// empty.
        /// </summary>
        private static void ApplyRules(List<AccountingRule> rules, Dictionary<int, Taxrate> taxrates, bool useInternalAccounting, int ASC_Id, Dictionary<int, List<AccountingRule>> rulesByAccountingType, AccountingUnit accountingUnit)
        {
            if (rulesByAccountingType.TryGetValue(0, out List<AccountingRule> mixedRules))
            {
                foreach (var rule in mixedRules)
                {
                    SetValuesFromRuleIfMatch(rule, accountingUnit, useInternalAccounting, ASC_Id);
                }
            }

            if (accountingUnit.PCC_PAE_Id != 0)
            {
                if (rulesByAccountingType.TryGetValue(accountingUnit.PCC_PAE_Id, out List<AccountingRule> calculationCodeRules))
                {
                    foreach (var rule in calculationCodeRules)
                    {
                        // Office id 0 is passed here. An All rule then matches only when its
                        // ACR_ASC_Id is 0, and an Office-type rule cannot match.
                        SetValuesFromRuleIfMatch(rule, accountingUnit, useInternalAccounting, 0);
                    }
                }
            }

            if (rulesByAccountingType.TryGetValue(1, out List<AccountingRule> priceCalculationCodeRules))
            {
                foreach (var rule in priceCalculationCodeRules)
                {
                    SetValuesFromRuleIfMatch(rule, accountingUnit, useInternalAccounting, 0);
                }
            }

            foreach (var rule in rules)
            {
                SetValuesFromRuleIfMatch(rule, accountingUnit, useInternalAccounting, ASC_Id);
            }

            // Tax-rate defaults run last and only fill accounts still at 0. An unknown TAX_Id
            // throws KeyNotFoundException.
            SetValuesFromTaxrate(taxrates[accountingUnit.TAX_Id], accountingUnit);
        }

        /// <summary>
        /// Fills every account that is still 0 from the tax rate and marks each with a Virtual*
        /// source. The reverse sales and reverse diff accounts are assigned directly, without a
        /// source, from the non-reverse tax accounts. When NoCommissionAccounting is set, the
        /// commission account and both tax accounts are left alone; otherwise the two tax accounts
        /// are set on every call.
        /// </summary>
        internal static void SetValuesFromTaxrate(Taxrate taxrate, AccountingUnit accounting)
        {
            if (accounting.ACC_Id_Sales == 0)
            {
                accounting.SetACC_Id_Sales(taxrate.TAX_ACC_Id_Sales, RuleSource.VirtualTaxSales);
            }

            if (accounting.ACC_Id_Sales_Reverse == 0)
            {
                accounting.ACC_Id_Sales_Reverse = taxrate.TAX_ACC_Id_Sales;
            }

            if (accounting.ACC_Id_Diff == 0)
            {
                accounting.SetACC_Id_Diff(taxrate.TAX_ACC_Id_Diff, RuleSource.VirtualTaxDiff);
            }

            if (accounting.ACC_Id_Diff_Reverse == 0)
            {
                accounting.ACC_Id_Diff_Reverse = taxrate.TAX_ACC_Id_Diff;
            }

            if (accounting.ACC_Id_Cost == 0)
            {
                accounting.SetACC_Id_Cost(taxrate.TAX_ACC_Id_Cost, RuleSource.VirtualTaxCost);
            }

            if (!accounting.NoCommissionAccounting)
            {
                if (accounting.ACC_Id_Commission == 0)
                {
                    accounting.SetACC_Id_Commission(taxrate.TAX_ACC_Id_Commission, RuleSource.VirtualTaxCommission);
                }

                accounting.SetACC_Id_Tax_Cost(taxrate.TAX_ACC_Id_Tax_Cost);
                accounting.SetACC_Id_Tax_Sales(taxrate.TAX_ACC_Id_Tax_Sales);
            }
        }

        /// <summary>
        /// If the rule matches the unit, copies its dimension ids and then, depending on the price
        /// type and the rule target, its accounts into fields still at 0. Dimension ids are copied
        /// whatever the tax id is. Accounts require the rule's TAX_Id to equal the unit's, unless
        /// the rule targets DirectExpense.
        /// </summary>
        internal static void SetValuesFromRuleIfMatch(AccountingRule rule, AccountingUnit accounting, bool useInternalAccounting, int ASC_Id)
        {
            if (!RuleMatchesAccountingUnit(rule, accounting, ASC_Id))
            {
                return;
            }

            // Internal accounting takes both sales and reverse dimensions from the internal
            // columns. External accounting sets only the sales dimensions and leaves reverse
            // dimensions for later rules.
            if (useInternalAccounting)
            {
                if (rule.ACR_EU1_IdInternal != 0 && accounting.EU1_Id_Sales == 0)
                {
                    accounting.SetEU1_Id_Sales(rule.ACR_EU1_IdInternal, RuleSource.InternalDelivery, rule);
                }

                if (rule.ACR_EU2_IdInternal != 0 && accounting.EU2_Id_Sales == 0)
                {
                    accounting.SetEU2_Id_Sales(rule.ACR_EU2_IdInternal, RuleSource.InternalDelivery, rule);

                }

                if (rule.ACR_EU3_IdInternal != 0 && accounting.EU3_Id_Sales == 0)
                {
                    accounting.SetEU3_Id_Sales(rule.ACR_EU3_IdInternal, RuleSource.InternalDelivery, rule);
                }

                if (rule.ACR_EU4_IdInternal != 0 && accounting.EU4_Id_Sales == 0)
                {
                    accounting.SetEU4_Id_Sales(rule.ACR_EU4_IdInternal, RuleSource.InternalDelivery, rule);
                }

                if (rule.ACR_EU5_IdInternal != 0 && accounting.EU5_Id_Sales == 0)
                {
                    accounting.SetEU5_Id_Sales(rule.ACR_EU5_IdInternal, RuleSource.InternalDelivery, rule);
                }

                if (rule.ACR_EU1_IdInternalReverse != 0 && accounting.EU1_Id_Reverse == 0)
                {
                    accounting.SetEU1_Id_Reverse(rule.ACR_EU1_IdInternalReverse, RuleSource.InternalDeliveryReverse, rule);
                }

                if (rule.ACR_EU2_IdInternalReverse != 0 && accounting.EU2_Id_Reverse == 0)
                {
                    accounting.SetEU2_Id_Reverse(rule.ACR_EU2_IdInternalReverse, RuleSource.InternalDeliveryReverse, rule);

                }

                if (rule.ACR_EU3_IdInternalReverse != 0 && accounting.EU3_Id_Reverse == 0)
                {
                    accounting.SetEU3_Id_Reverse(rule.ACR_EU3_IdInternalReverse, RuleSource.InternalDeliveryReverse, rule);
                }

                if (rule.ACR_EU4_IdInternalReverse != 0 && accounting.EU4_Id_Reverse == 0)
                {
                    accounting.SetEU4_Id_Reverse(rule.ACR_EU4_IdInternalReverse, RuleSource.InternalDeliveryReverse, rule);
                }

                if (rule.ACR_EU5_IdInternalReverse != 0 && accounting.EU5_Id_Reverse == 0)
                {
                    accounting.SetEU5_Id_Reverse(rule.ACR_EU5_IdInternalReverse, RuleSource.InternalDeliveryReverse, rule);
                }
            }
            else
            {
                if (rule.ACR_EU1_Id != 0 && accounting.EU1_Id_Sales == 0)
                {
                    accounting.SetEU1_Id_Sales(rule.ACR_EU1_Id, RuleSource.Account, rule);
                }

                if (rule.ACR_EU2_Id != 0 && accounting.EU2_Id_Sales == 0)
                {
                    accounting.SetEU2_Id_Sales(rule.ACR_EU2_Id, RuleSource.Account, rule);

                }

                if (rule.ACR_EU3_Id != 0 && accounting.EU3_Id_Sales == 0)
                {
                    accounting.SetEU3_Id_Sales(rule.ACR_EU3_Id, RuleSource.Account, rule);
                }

                if (rule.ACR_EU4_Id != 0 && accounting.EU4_Id_Sales == 0)
                {
                    accounting.SetEU4_Id_Sales(rule.ACR_EU4_Id, RuleSource.Account, rule);
                }

                if (rule.ACR_EU5_Id != 0 && accounting.EU5_Id_Sales == 0)
                {
                    accounting.SetEU5_Id_Sales(rule.ACR_EU5_Id, RuleSource.Account, rule);
                }
            }

            // Cost dimensions come from the same columns in both modes.
            if (rule.ACR_EU1_IdCost != 0 && accounting.EU1_Id_Cost == 0)
            {
                accounting.SetEU1_Id_Cost(rule.ACR_EU1_IdCost, RuleSource.Cost, rule);
            }

            if (rule.ACR_EU2_IdCost != 0 && accounting.EU2_Id_Cost == 0)
            {
                accounting.SetEU2_Id_Cost(rule.ACR_EU2_IdCost, RuleSource.Cost, rule);
            }

            if (rule.ACR_EU3_IdCost != 0 && accounting.EU3_Id_Cost == 0)
            {
                accounting.SetEU3_Id_Cost(rule.ACR_EU3_IdCost, RuleSource.Cost, rule);
            }

            if (rule.ACR_EU4_IdCost != 0 && accounting.EU4_Id_Cost == 0)
            {
                accounting.SetEU4_Id_Cost(rule.ACR_EU4_IdCost, RuleSource.Cost, rule);
            }

            if (rule.ACR_EU5_IdCost != 0 && accounting.EU5_Id_Cost == 0)
            {
                accounting.SetEU5_Id_Cost(rule.ACR_EU5_IdCost, RuleSource.Cost, rule);
            }

            // A rule for another tax id stops here, after its dimensions have been applied but
            // before any account is set.
            if (rule.TAX_Id != accounting.TAX_Id && rule.ACR_ART_Id != ART_AccountingRuleTarget.DirectExpense)
            {
                return;
            }
            // Shared by regular freight prices with a Delivery rule and by other price types
            // matched by an Addition rule. Internal accounting sets the internal sales, diff and
            // reverse accounts; external accounting sets sales and diff. The cost account is set
            // in both modes.
            void setDeliveryAccounts()
            {
                if (useInternalAccounting)
                {
                    if (rule.ACR_ACC_Id_DeliveryInternal != 0 && accounting.ACC_Id_Sales == 0)
                    {
                        accounting.SetACC_Id_Sales(rule.ACR_ACC_Id_DeliveryInternal, RuleSource.InternalDelivery, rule);
                    }

                    if (rule.ACR_ACC_Id_DiffInternal != 0 && accounting.ACC_Id_Diff == 0)
                    {
                        accounting.SetACC_Id_Diff(rule.ACR_ACC_Id_DiffInternal, RuleSource.InternalDiff, rule);
                    }

                    if (rule.ACR_ACC_Id_DeliveryInternalReverse != 0 && accounting.ACC_Id_Sales_Reverse == 0)
                    {
                        accounting.SetACC_Id_Sales_Reverse(rule.ACR_ACC_Id_DeliveryInternalReverse, RuleSource.InternalDeliveryReverse, rule);
                    }

                    if (rule.ACR_ACC_Id_DiffInternalReverse != 0 && accounting.ACC_Id_Diff_Reverse == 0)
                    {
                        accounting.SetACC_Id_Diff_Reverse(rule.ACR_ACC_Id_DiffInternalReverse, RuleSource.InternalDeliveryReverse, rule);
                    }
                }
                else
                {
                    if (rule.PAA_ACC_Id_Delivery != 0 && accounting.ACC_Id_Sales == 0)
                    {
                        accounting.SetACC_Id_Sales(rule.PAA_ACC_Id_Delivery, RuleSource.Account, rule);
                    }

                    if (rule.PAA_ACC_Id_Diff != 0 && accounting.ACC_Id_Diff == 0)
                    {
                        accounting.SetACC_Id_Diff(rule.PAA_ACC_Id_Diff, RuleSource.Diff, rule);
                    }
                }

                if (rule.PAA_ACC_Id_DeliveryCost != 0 && accounting.ACC_Id_Cost == 0)
                {
                    accounting.SetACC_Id_Cost(rule.PAA_ACC_Id_DeliveryCost, RuleSource.Cost, rule);
                }
            }

            // The checks below are separate ifs, so one rule can fill fields in more than one
            // branch for the same unit.
            if (accounting.PRI_PPT_Id == (int)PPT_PricePriceType.FragtRegular && rule.ACR_ART_Id == ART_AccountingRuleTarget.Delivery)
            {
                setDeliveryAccounts();
            }
            // FragtLodrette prices with a LowerBedDelivery rule get only the sales account (and
            // the reverse account when internal); diff and cost accounts are left for other rules
            // or the tax rate.
            if (accounting.PRI_PPT_Id == (int)PPT_PricePriceType.FragtLodrette && rule.ACR_ART_Id == ART_AccountingRuleTarget.LowerBedDelivery)
            {
                if (useInternalAccounting)
                {
                    if (rule.ACR_ACC_Id_DeliveryInternal != 0 && accounting.ACC_Id_Sales == 0)
                    {
                        accounting.SetACC_Id_Sales(rule.ACR_ACC_Id_DeliveryInternal, RuleSource.InternalDelivery, rule);
                    }

                    if (rule.ACR_ACC_Id_DeliveryInternalReverse != 0 && accounting.ACC_Id_Sales_Reverse == 0)
                    {
                        accounting.SetACC_Id_Sales_Reverse(rule.ACR_ACC_Id_DeliveryInternalReverse, RuleSource.InternalDeliveryReverse, rule);
                    }
                }
                else
                {
                    if (rule.PAA_ACC_Id_Delivery != 0 && accounting.ACC_Id_Sales == 0)
                    {
                        accounting.SetACC_Id_Sales(rule.PAA_ACC_Id_Delivery, RuleSource.Account, rule);
                    }
                }
            }

            // An AddService price, or any price tied to a direct expense, takes the sales account
            // of a DirectExpense rule; such a rule reaches here even when its tax id differs.
            if (accounting.PRI_PPT_Id == (int)PPT_PricePriceType.AddService || accounting.DEX_Id != 0)
            {
                if (rule.ACR_ART_Id == ART_AccountingRuleTarget.DirectExpense)
                {
                    if (rule.ACR_ACC_Id_DirectExpense != 0 && accounting.ACC_Id_Sales == 0)
                    {
                        accounting.SetACC_Id_Sales(rule.ACR_ACC_Id_DirectExpense, RuleSource.DirectExpense, rule);
                    }
                }
            }

            // Addition price types take the FuelExtra columns from an Addition rule, or from a
            // Delivery rule when the unit has a price-addition type. Currency prices take the
            // CurrencyExtra columns from any matching rule. Any other price type matched by an
            // Addition rule falls to setDeliveryAccounts; for example, a FragtRegular price can be
            // filled by both a Delivery rule and an Addition rule.
            if (accounting.PRI_PPT_Id is (int)PPT_PricePriceType.FragtAddition or (int)PPT_PricePriceType.LODAddition)
            {
                if (rule.ACR_ART_Id == ART_AccountingRuleTarget.Addition ||
                    (accounting.PAT_Id != 0 && rule.ACR_ART_Id == ART_AccountingRuleTarget.Delivery))
                {
                    if (useInternalAccounting)
                    {
                        if (rule.ACR_ACC_Id_FuelExtraInternal != 0 && accounting.ACC_Id_Sales == 0)
                        {
                            accounting.SetACC_Id_Sales(rule.ACR_ACC_Id_FuelExtraInternal, RuleSource.AdjustmentInternal, rule);
                        }

                        if (rule.ACR_ACC_Id_FuelExtraInternalReverse != 0 && accounting.ACC_Id_Sales_Reverse == 0)
                        {
                            accounting.SetACC_Id_Sales_Reverse(rule.ACR_ACC_Id_FuelExtraInternalReverse, RuleSource.AdjustmentInternalReverse, rule);
                        }
                    }
                    else
                    {
                        if (rule.PAA_ACC_Id_FuelExtra != 0 && accounting.ACC_Id_Sales == 0)
                        {
                            accounting.SetACC_Id_Sales(rule.PAA_ACC_Id_FuelExtra, RuleSource.AdjustmentAccount, rule);
                        }
                    }

                    if (rule.PAA_ACC_Id_FuelExtraCost != 0 && accounting.ACC_Id_Cost == 0)
                    {
                        accounting.SetACC_Id_Cost(rule.PAA_ACC_Id_FuelExtraCost, RuleSource.AdjustmentCost, rule);
                    }
                }
            }
            else if (accounting.PRI_PPT_Id is (int)PPT_PricePriceType.CurrencyAddition or (int)PPT_PricePriceType.CurrencyCredit)
            {
                if (useInternalAccounting)
                {
                    if (rule.ACR_ACC_Id_CurrencyExtraInternal != 0 && accounting.ACC_Id_Sales == 0)
                    {
                        accounting.SetACC_Id_Sales(rule.ACR_ACC_Id_CurrencyExtraInternal, RuleSource.CurrencyAdjustmentInternal, rule);
                    }

                    if (rule.ACR_ACC_Id_CurrencyExtraInternalReverse != 0 && accounting.ACC_Id_Sales_Reverse == 0)
                    {
                        accounting.SetACC_Id_Sales_Reverse(rule.ACR_ACC_Id_CurrencyExtraInternalReverse, RuleSource.CurrencyAdjustmentInternalReverse, rule);
                    }
                }
                else
                {
                    if (rule.PAA_ACC_Id_CurrencyExtra != 0 && accounting.ACC_Id_Sales == 0)
                    {
                        accounting.SetACC_Id_Sales(rule.PAA_ACC_Id_CurrencyExtra, RuleSource.CurrencyAdjustmentAccount, rule);
                    }
                }

                if (rule.PAA_ACC_Id_CurrencyExtraCost != 0 && accounting.ACC_Id_Cost == 0)
                {
                    accounting.SetACC_Id_Cost(rule.PAA_ACC_Id_CurrencyExtraCost, RuleSource.CurrencyAdjustmentCost, rule);
                }
            }
            else if (rule.ACR_ART_Id == ART_AccountingRuleTarget.Addition)
            {
                setDeliveryAccounts();
            }
        }

        /// <summary>
        /// The rule's PAE type decides which fields must match. All requires the office to match
        /// exactly, and every non-zero rule field to equal the unit's field. Other types compare
        /// one key and require it to be non-zero. Vehicle, employee and broker keys also require
        /// the resource office to match. An unlisted PAE id throws NotImplementedException, which
        /// aborts the whole calculation.
        /// </summary>
        internal static bool RuleMatchesAccountingUnit(AccountingRule rule, AccountingUnit accounting, int ASC_Id)
        {
            return (PAE_PriceAccountingType)rule.ACR_PAE_Id switch
            {
                PAE_PriceAccountingType.All                            => rule.ACR_ASC_Id == ASC_Id &&
                                                                          (rule.ACR_PCC_Id == 0 || rule.ACR_PCC_Id == accounting.PCC_Id) &&
                                                                          ((rule.ACR_VHC_Id == 0 || (rule.ACR_VHC_Id == accounting.VHC_Id && rule.ACR_OFF_Id_Resource == accounting.OFF_Id_Resource))) &&
                                                                          (rule.ACR_MAS_Id == 0 || rule.ACR_MAS_Id == accounting.MAS_Id) &&
                                                                          (rule.ACR_CUS_Id == 0 || rule.ACR_CUS_Id == accounting.CUS_Id) &&
                                                                          (rule.ACR_PVT_Id == 0 || rule.ACR_PVT_Id == accounting.PVT_Id) &&
                                                                          (rule.ACR_PST_Id == 0 || rule.ACR_PST_Id == accounting.PST_Id) &&
                                                                          ((rule.ACR_EMP_Id == 0 || (rule.ACR_EMP_Id == accounting.EMP_Id && rule.ACR_OFF_Id_Resource == accounting.OFF_Id_Resource))) &&
                                                                          ((rule.ACR_SCO_Id == 0 || (rule.ACR_SCO_Id == accounting.SCO_Id && rule.ACR_OFF_Id_Resource == accounting.OFF_Id_Resource))) &&
                                                                          (rule.ACR_CON_Id == 0 || rule.ACR_CON_Id == accounting.CON_Id) &&
                                                                          (rule.ACR_PLI_Id == 0 || rule.ACR_PLI_Id == accounting.PLI_Id) &&
                                                                          (rule.ACR_PAT_Id == 0 || rule.ACR_PAT_Id == accounting.PAT_Id) &&
                                                                          (rule.ACR_PET_Id == 0 || rule.ACR_PET_Id == accounting.PET_Id) &&
                                                                          (rule.ACR_INI_Id == 0 || rule.ACR_INI_Id == accounting.INI_Id) &&
                                                                          (rule.ACR_BAT_Id == 0 || rule.ACR_BAT_Id == accounting.BAT_Id) &&
                                                                          (rule.ACR_CPR_Id == 0 || rule.ACR_CPR_Id == accounting.CPR_Id) &&
                                                                          (rule.ACR_APR_Id == 0 || rule.ACR_APR_Id == accounting.APR_Id) &&
                                                                          (rule.ACR_REG_Id == 0 || rule.ACR_REG_Id == accounting.REG_Id) &&
                                                                          (rule.ACR_ROU_Id == 0 || rule.ACR_ROU_Id == accounting.ROU_Id) &&
                                                                          (rule.ACR_STY_Id == 0 || rule.ACR_STY_Id == accounting.STY_Id) &&
                                                                          (rule.ACR_TRA_Id == 0 || rule.ACR_TRA_Id == accounting.TRA_Id)
                                                                          ,
                PAE_PriceAccountingType.PriceCalculationCode           => rule.ACR_PCC_Id == accounting.PCC_Id && rule.ACR_PCC_Id != 0,
                PAE_PriceAccountingType.Vehicle                        => rule.ACR_VHC_Id == accounting.VHC_Id && rule.ACR_OFF_Id_Resource == accounting.OFF_Id_Resource && rule.ACR_VHC_Id != 0,
                PAE_PriceAccountingType.MasterResource                 => rule.ACR_MAS_Id == accounting.MAS_Id && rule.ACR_MAS_Id != 0,
                PAE_PriceAccountingType.Customer                       => rule.ACR_CUS_Id == accounting.CUS_Id && rule.ACR_CUS_Id != 0,
                PAE_PriceAccountingType.DeliverySender                 => rule.ACR_PVT_Id == accounting.PVT_Id && rule.ACR_PVT_Id != 0,
                PAE_PriceAccountingType.DeliveryReceiver               => rule.ACR_PST_Id == accounting.PST_Id && rule.ACR_PST_Id != 0,
                PAE_PriceAccountingType.Employee                       => rule.ACR_EMP_Id == accounting.EMP_Id && rule.ACR_OFF_Id_Resource == accounting.OFF_Id_Resource && rule.ACR_EMP_Id != 0,
                PAE_PriceAccountingType.ContactedBroker                => rule.ACR_SCO_Id == accounting.SCO_Id && rule.ACR_OFF_Id_Resource == accounting.OFF_Id_Resource && rule.ACR_SCO_Id != 0,
                PAE_PriceAccountingType.LoadReferenceConsignee         => rule.ACR_CON_Id == accounting.CON_Id && rule.ACR_CON_Id != 0,
                PAE_PriceAccountingType.Pricelist                      => rule.ACR_PLI_Id == accounting.PLI_Id && rule.ACR_PLI_Id != 0,
                PAE_PriceAccountingType.PriceAddition                  => rule.ACR_PAT_Id == accounting.PAT_Id && rule.ACR_PAT_Id != 0,
                PAE_PriceAccountingType.PriceExpense                   => rule.ACR_PET_Id == accounting.PET_Id && rule.ACR_PET_Id != 0,
                PAE_PriceAccountingType.Office                         => rule.ACR_ASC_Id == ASC_Id && rule.ACR_ASC_Id != 0,
                PAE_PriceAccountingType.InternalCustomer               => rule.ACR_INI_Id == accounting.INI_Id && rule.ACR_INI_Id != 0,
                PAE_PriceAccountingType.Broker                         => rule.ACR_BAT_Id == accounting.BAT_Id && rule.ACR_BAT_Id != 0,
                PAE_PriceAccountingType.CustomerPriceGroup             => rule.ACR_CPR_Id == accounting.CPR_Id && rule.ACR_CPR_Id != 0,
                PAE_PriceAccountingType.DeliveryPriceGroup             => rule.ACR_APR_Id == accounting.APR_Id && rule.ACR_APR_Id != 0,
                PAE_PriceAccountingType.Region                         => rule.ACR_REG_Id == accounting.REG_Id && rule.ACR_REG_Id != 0,
                PAE_PriceAccountingType.PriceItemRule                  => rule.ACR_Id == accounting.PIT_ACR_Id && rule.ACR_Id != 0,
                PAE_PriceAccountingType.Route                          => rule.ACR_ROU_Id == accounting.ROU_Id && rule.ACR_ROU_Id != 0,
                PAE_PriceAccountingType.ShipmentType                   => rule.ACR_STY_Id == accounting.STY_Id && rule.ACR_STY_Id != 0,
                PAE_PriceAccountingType.Transport                      => rule.ACR_TRA_Id == accounting.TRA_Id && rule.ACR_TRA_Id != 0,
                _                                                      => throw new NotImplementedException($"No matching logic implemented for PAE_Id {rule.ACR_PAE_Id}"),
            };
        }

        /// <summary>
        /// Splits one price into units carrying shares of its amount and of its diff, the price
        /// minus its resource value. The price is first tied to shipments, resource crediting units
        /// or addresses, then split again across consignment originals, and shares are rounded to 2
        /// decimals. The last share takes whatever remains, so the parts add up exactly to the
        /// price and diff.
        /// </summary>
        internal static List<AccountingUnit> GetAccountingUnitsForPrice(Price price, Delivery order, Dictionary<int, PriceAccountingType> accountingTypes, bool invoice, int OFF_MRT_Id, bool OFF_AccountingUseOrderRegion)
        {
            var accountingUnits = new List<AccountingUnit>();

            var remainingAmountStandard = price.PRI_Price_Standard;
            var remainingAmountCustomer = price.PRI_Price_Customer;

            // For example, a price of 1000 with resource value 800 gives a diff of 200.
            var remainingDiffStandard = price.PRI_Price_Standard - price.PRI_ResourceValue_Standard;
            var remainingDiffCustomer = price.PRI_Price_Customer - price.PRI_ResourceValue_Customer;

            // On invoices, FragtAddition and LODAddition prices carry no diff, so their whole
            // amount is posted as sales.
            if (invoice)
            {
                switch ((PPT_PricePriceType)price.PRI_PPT_Id)
                {
                    case PPT_PricePriceType.FragtAddition:
                    case PPT_PricePriceType.LODAddition:
                        remainingDiffStandard = 0;
                        remainingDiffCustomer = 0;
                        break;
                }
            }

            var PIT_RCU_Id = 0;

            int ORP_ACC_Id = 0;
            // PIT_RCU_Id is the price's own RCU or, failing that, the RCU of its price item.
            // ORP_ACC_Id is the price item's account, later used as the commission account. Both
            // stay 0 when the price has no price item.
            if (price.PRI_PIT_Id != 0)
            {
                if (price.PRI_RCU_Id != 0)
                {
                    PIT_RCU_Id = price.PRI_RCU_Id;
                }
                else
                {
                    PIT_RCU_Id = order.PriceItems.FirstOrDefault(pit => pit.PIT_Id == price.PRI_PIT_Id)?.PIT_RCU_Id ?? 0;
                }

                ORP_ACC_Id = order.PriceItems.FirstOrDefault(pit => pit.PIT_Id == price.PRI_PIT_Id)?.ORP_ACC_Id ?? 0;
            }

            var ADR_RCU_Id = 0;
            // ADR_RCU_Id is set only for an RCU tied to an address: either the price's own RCU if
            // it carries an address, or the address's DistributedGeneral RCU if the address has a
            // sharing factor. The price's RCU and the address must exist on the order, because
            // both are dereferenced.
            if (price.PRI_ADR_Id != 0)
            {
                var address = order.Addresses.FirstOrDefault(adr => adr.ADR_Id == price.PRI_ADR_Id);
                if (price.PRI_RCU_Id != 0)
                {
                    var rcu = order.ResourceCreditingUnits.FirstOrDefault(x => x.RCU_Id == price.PRI_RCU_Id);
                    if (rcu.RCU_ADR_Id != 0)
                    {
                        ADR_RCU_Id = price.PRI_RCU_Id;
                    }
                }
                else
                {
                    if (address.ADR_SharingFactor != 0)
                    {
                        ADR_RCU_Id = order.ResourceCreditingUnits.FirstOrDefault(x => x.RCU_ADR_Id == price.PRI_ADR_Id && x.RCU_RCT_Id == (int)RCT_ResourceCreditingUnitType.DistributedGeneral)?.RCU_Id ?? 0;
                    }
                }
            }

            // The office's master resource type decides whether a shared employee or a shared
            // vehicle counts as the same resource below.
            var p = (MRT_MasterResourceType)OFF_MRT_Id;

            var accountingValues = new List<(Shipment shipment,
                                            ResourceCreditingUnit rcu,
                                            decimal shipmentSharingFactor,
                                            decimal rcuCreditPart)>();

            // A price tied to no shipment, no add service and no address RCU is spread over the
            // order's resource crediting units.
            if (price.PRI_PAS_Id == 0 && price.PRI_SHI_Id == 0 && ADR_RCU_Id == 0)
            {
                // no PAS_Id PRI_SHI_Id
                // no ADR_RCU_Id
                if (PIT_RCU_Id != 0)
                {
                    var rcu = order.ResourceCreditingUnits.FirstOrDefault(rcu => rcu.RCU_Id == PIT_RCU_Id);
                    foreach (var rcuOther in order.ResourceCreditingUnits)
                    {
                        if ((rcuOther.RCU_SCO_Id != 0 && rcuOther.RCU_SCO_Id == rcu.RCU_SCO_Id) ||
                            (rcuOther.RCU_EMP_Id != 0 && rcuOther.RCU_EMP_Id == rcu.RCU_EMP_Id && p == MRT_MasterResourceType.Employee) ||
                            (rcuOther.RCU_VHC_Id != 0 && rcuOther.RCU_VHC_Id == rcu.RCU_VHC_Id && p == MRT_MasterResourceType.Vehicle))
                        {
                            if (rcuOther.RCU_RCT_Id != (int)RCT_ResourceCreditingUnitType.Distributed)
                            {
                                var shipment = order.Shipments.FirstOrDefault(x => x.SHI_Id == rcuOther.RCU_SHI_Id);
                                if (shipment != null)
                                {
                                    accountingValues.Add((shipment, rcuOther, shipment.SHI_SharingFactor, rcuOther.RCU_CreditPart));
                                }
                            }
                        }
                    }
                    if (accountingValues.Count == 0)
                    {
                        accountingValues.Add((null, rcu, 1, 1));
                    }
                }
                else
                {
                    // Without a price item RCU, every non-Distributed RCU with a shipment takes
                    // part, ordered by shipment id. RCUs of addresses with a sharing factor are
                    // added after them, weighted by the address factor.
                    var withoutDistributedGeneral = new List<(Shipment shipment, ResourceCreditingUnit rcu, decimal shipmentSharingFactor, decimal rcuCreditPart)>();
                    foreach (var rcu in order.ResourceCreditingUnits)
                    {
                        if (rcu.RCU_RCT_Id != (int)RCT_ResourceCreditingUnitType.Distributed)
                        {
                            var shipment = order.Shipments.FirstOrDefault(x => x.SHI_Id == rcu.RCU_SHI_Id);
                            if (shipment != null)
                            {
                                withoutDistributedGeneral.Add((shipment, rcu, shipment.SHI_SharingFactor, rcu.RCU_CreditPart));
                            }
                        }
                    }
                    accountingValues.AddRange(withoutDistributedGeneral.OrderBy(x => x.shipment?.SHI_Id ?? 0));

                    foreach (var address in order.Addresses)
                    {
                        if (address.ADR_SharingFactor != 0)
                        {
                            foreach (var rcu in order.ResourceCreditingUnits.Where(x => (x.RCU_ADR_Id == address.ADR_Id && x.RCU_RCT_Id != (int)RCT_ResourceCreditingUnitType.Distributed)).ToList())
                            {
                                accountingValues.Add((null, rcu, address.ADR_SharingFactor, rcu.RCU_CreditPart));
                            }

                        }
                    }
                }

                // Normalises the weights to shares of 1 and resets credit parts to 1. Entries of
                // 2×1 and 1×1 give a sum of 3, so the shares are 2/3 and 1/3. A zero sum gives
                // equal shares, 1/count. Otherwise (no entries, or a negative sum) an entry with
                // no shipment and no RCU and weight 1 is appended.
                var sharesSum = accountingValues.Sum(x => x.shipmentSharingFactor * x.rcuCreditPart);
                var count = accountingValues.Count;

                if (sharesSum > 0 && count >= 1)
                {
                    for (int i = 0; i < accountingValues.Count; i++)
                    {
                        accountingValues[i] = (accountingValues[i].shipment, accountingValues[i].rcu, accountingValues[i].shipmentSharingFactor * accountingValues[i].rcuCreditPart / sharesSum, 1);
                    }
                }
                else if (sharesSum == 0 && count > 0)
                {
                    for (int i = 0; i < accountingValues.Count; i++)
                    {
                        accountingValues[i] = (accountingValues[i].shipment, accountingValues[i].rcu, 1 / (decimal)count, 1);
                    }
                }
                else
                {
                    accountingValues.Add((null, null, 1, 1));
                }

            }
            else if (ADR_RCU_Id != 0)
            {
                var rcu = order.ResourceCreditingUnits.FirstOrDefault(x => x.RCU_Id == ADR_RCU_Id);
                if (rcu != null)
                {
                    accountingValues.Add((null, rcu, 1, 1));
                }
            }
            else if (price.PRI_SHI_Id != 0)
            {
                var shi = order.Shipments.FirstOrDefault(x => x.SHI_Id == price.PRI_SHI_Id);
                if (price.PRI_RCU_Id != 0)
                {
                    var rcu = order.ResourceCreditingUnits.FirstOrDefault(x => x.RCU_Id == price.PRI_RCU_Id);
                    accountingValues.Add((shi, rcu, 1, 1));
                }
                else if (shi == null)
                {
                    accountingValues.Add((null, null, 1, 1));
                }
                else
                {
                    var parts = new List<(Shipment shipment, ResourceCreditingUnit rcu, decimal shipmentSharingFactor, decimal rcuCreditPart)>();

                    foreach (var rcu in order.ResourceCreditingUnits.Where(x => x.RCU_SHI_Id == shi.SHI_Id).ToList())
                    {
                        if (rcu.RCU_RCT_Id != (int)RCT_ResourceCreditingUnitType.Distributed)
                        {
                            parts.Add((shi, rcu, 1, rcu.RCU_CreditPart));
                        }
                    }

                    if (parts.Count == 0)
                    {
                        accountingValues.Add((shi, null, 1, 1));
                    }
                    else
                    {
                        accountingValues.AddRange(parts);
                    }
                }
            }
            else if (price.PRI_PAS_Id != 0)
            {
                var pas = order.PriceAddServices.FirstOrDefault(x => x.PAS_Id == price.PRI_PAS_Id);
                var shi = order.Shipments.FirstOrDefault(x => x.SHI_Id == pas.PAS_SHI_Id);
                var rcu = order.ResourceCreditingUnits.FirstOrDefault(x => x.RCU_PAS_Id == pas.PAS_Id && x.RCU_RCT_Id == (int)RCT_ResourceCreditingUnitType.DistributedGeneral);
                accountingValues.Add((shi, rcu, 1, 1));
            }

            var accountingValuesWithOrder = new List<(ResourceCreditingUnit rcu, Shipment shi, Delivery del, ConsignmentOriginalShipment orig, decimal sharingFactor, decimal wCSFactor)>();

            foreach (var accountingValue in accountingValues)
            {
                // A consignment with original shipments splits each entry across the originals,
                // weighted according to the order's cost-split setting. Settings the switch does
                // not list give weight 0. Weights are normalised to shares of 1.
                if (order.IsConsignment)
                {
                    if (order.ConsignedOriginalShipments?.Count > 0)
                    {
                        var shipments = new List<(ConsignmentOriginalShipment shipment, decimal weight)>();
                        foreach (var shipment in order.ConsignedOriginalShipments)
                        {
                            decimal weight = order.CCS_Id switch
                            {
                                CCS_ConsignmentCostSplit.Equally => 1,
                                CCS_ConsignmentCostSplit.Weight => shipment.PricingWeight,
                                CCS_ConsignmentCostSplit.OrderValue => shipment.TotalOrderIncome,
                                CCS_ConsignmentCostSplit.TimesWeightAndDistance => shipment.PricingWeight * shipment.DistanceKM,
                                CCS_ConsignmentCostSplit.Distance => shipment.DistanceKM,
                                _ => 0,
                            };
                            shipments.Add((shipment, weight));
                        }

                        var totalWeight = shipments.Sum(x => x.weight);

                        if (totalWeight > 0)
                        {
                            for (int i = 0; i < shipments.Count; i++)
                            {
                                shipments[i] = (shipments[i].shipment, shipments[i].weight / totalWeight);
                            }
                        }
                        else
                        {
                            // If all weights are 0, the originals share equally and the last takes
                            // what is left of 1. With three originals, two get
                            // 0.3333333333333333333333333333 and the last gets
                            // 0.3333333333333333333333333334, so the shares sum to exactly 1.
                            totalWeight = shipments.Count;
                            decimal used = 1;

                            for (int i = 0; i < shipments.Count; i++)
                            {
                                if (i == shipments.Count - 1)
                                {
                                    shipments[i] = (shipments[i].shipment, used);
                                }
                                else
                                {
                                    shipments[i] = (shipments[i].shipment, 1 / totalWeight);
                                    used -= 1 / totalWeight;
                                }
                            }
                        }

                        foreach (var shipment in shipments)
                        {
                            accountingValuesWithOrder.Add((accountingValue.rcu, accountingValue.shipment, order, shipment.shipment, accountingValue.shipmentSharingFactor * accountingValue.rcuCreditPart, shipment.weight));
                        }
                        continue;
                    }
                }
                // Ordinary orders, and consignments without originals, keep the entry with factor
                // 1 and no original shipment.
                accountingValuesWithOrder.Add((accountingValue.rcu, accountingValue.shipment, order, null, accountingValue.shipmentSharingFactor * accountingValue.rcuCreditPart, 1));
            }

            var remainingAmountStandardBackup = remainingAmountStandard;
            var remainingAmountCustomerBackup = remainingAmountCustomer;
            // The diff portions are taken from these copies because remainingDiff* is reduced
            // inside the loop. Amount portions use the price fields directly.
            var remainingDiffStandardBackup = remainingDiffStandard;
            var remainingDiffCustomerBackup = remainingDiffCustomer;

            // Zero-weight entries are dropped only when some entry has a non-zero weight. If all
            // are zero, they stay, and the last one receives the whole amount.
            if (accountingValuesWithOrder.Any(x => x.sharingFactor * x.wCSFactor != 0))
            {
                accountingValuesWithOrder.RemoveAll(x => x.sharingFactor * x.wCSFactor == 0);
            }

            // Sorting by ascending weight puts the largest share last, so the rounding remainder
            // lands on it. For example, 100.00 split in thirds gives 33.33, 33.33 and then 33.34.
            accountingValuesWithOrder.Sort((x, y) => (x.sharingFactor * x.wCSFactor).CompareTo(y.sharingFactor * y.wCSFactor));
            for (int i = 0; i < accountingValuesWithOrder.Count; i++)
            {
                var accountingValue = accountingValuesWithOrder[i];
                var amountStandardPortion = (decimal)0.0;
                var amountCustomerPortion = (decimal)0.0;
                var diffStandardPortion = (decimal)0.0;
                var diffCustomerPortion = (decimal)0.0;

                if (accountingValuesWithOrder.Count - 1 == i)
                {
                    amountStandardPortion = remainingAmountStandard;
                    amountCustomerPortion = remainingAmountCustomer;
                    diffStandardPortion = remainingDiffStandard;
                    diffCustomerPortion = remainingDiffCustomer;
                }
                else
                {
                    // Non-last shares are the full price times the combined weight, rounded to 2
                    // decimals with midpoint values rounded away from zero.
                    amountStandardPortion = Math.Round(price.PRI_Price_Standard * accountingValue.sharingFactor * accountingValue.wCSFactor, 2, MidpointRounding.AwayFromZero);
                    amountCustomerPortion = Math.Round(price.PRI_Price_Customer * accountingValue.sharingFactor * accountingValue.wCSFactor, 2, MidpointRounding.AwayFromZero);
                    diffStandardPortion = Math.Round(remainingDiffStandardBackup * accountingValue.sharingFactor * accountingValue.wCSFactor, 2, MidpointRounding.AwayFromZero);
                    diffCustomerPortion = Math.Round(remainingDiffCustomerBackup * accountingValue.sharingFactor * accountingValue.wCSFactor, 2, MidpointRounding.AwayFromZero);
                }

                var accountingUnit = GetAccountingUnitFromFlattenedOrder(price, accountingValue.rcu, accountingValue.shi, accountingValue.del, accountingValue.orig, accountingTypes, invoice, OFF_AccountingUseOrderRegion);

                accountingUnit.TAX_Id = price.PRI_TAX_Id;
                accountingUnit.PRI_TaxRate = price.PRI_TaxRate;
                accountingUnit.PRI_PPT_Id = price.PRI_PPT_Id;
                // The price item's account is set as the commission account after
                // GetAccountingUnitFromFlattenedOrder has set the RCU's account, and only when
                // commission accounting is allowed for the unit.
                if (!accountingUnit.NoCommissionAccounting && ORP_ACC_Id != 0)
                {
                    accountingUnit.SetACC_Id_Commission(ORP_ACC_Id, RuleSource.VirtualOrpCommission);
                }
                accountingUnit.Amount_Standard = amountStandardPortion;
                accountingUnit.Diff_Standard = diffStandardPortion;
                accountingUnit.Amount_Customer = amountCustomerPortion;
                accountingUnit.Diff_Customer = diffCustomerPortion;

                accountingUnits.Add(accountingUnit);

                remainingAmountStandard -= amountStandardPortion;
                remainingAmountCustomer -= amountCustomerPortion;
                remainingDiffStandard -= diffStandardPortion;
                remainingDiffCustomer -= diffCustomerPortion;
            }

            // Units with no standard amount and no diff are dropped, using the same test as the
            // early return in AddTransactionItemsBasedOnAccountingUnit.
            accountingUnits.RemoveAll(x => x.Amount_Standard == 0 && x.Diff_Standard == 0);

            return accountingUnits;
        }

        /// <summary>
        /// Builds a unit carrying every key that RuleMatchesAccountingUnit compares, taken from the
        /// price, the order, the shipment, the consignment original and the RCU. For most keys the
        /// accounting type's flags choose the source: the original delivery when the order is a
        /// consignment and the type prefers originals, otherwise the consignment delivery when the
        /// shipment is consigned and the type prefers consignment values. A result of 0 then falls
        /// back to the order's own value.
        /// </summary>
        private static AccountingUnit GetAccountingUnitFromFlattenedOrder(Price price, ResourceCreditingUnit rcu,
                                                                          Shipment shi,
                                                                          Delivery del,
                                                                          ConsignmentOriginalShipment orig,
                                                                          Dictionary<int, PriceAccountingType> accountingTypes,
                                                                          bool invoice,
                                                                          bool OFF_AccountingUseOrderRegion)
        {
            ArgumentNullException.ThrowIfNull(price, nameof(price));
            ArgumentNullException.ThrowIfNull(del, nameof(del));

            var accountingUnit = new AccountingUnit()
            {
                Target = price.ART_Id,
                PLI_Id = price.PRI_PLI_Id,
                PCC_Id = price.PRI_PCC_Id,
                PAT_Id = del.PriceAddServices.FirstOrDefault(pas => pas.PAS_Id == price.PRI_PAS_Id)?.PAS_PAT_Id ?? 0,
                PET_Id = del.PriceExpenses.FirstOrDefault(pex => pex.PEX_Id == price.PRI_PEX_Id)?.PEX_PET_Id ?? 0,
                PCC_PAE_Id = price.PCC_PAE_Id
            };

            var PIT_Accounting = del.PriceItems.FirstOrDefault(pit => pit.PIT_Id == price.PRI_PIT_Id);

            // The indexer throws if the MasterResource type is not among the loaded accounting
            // types.
            var PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.MasterResource];
            // The master resource differs from the other keys: the price item's value comes first,
            // then the original delivery, then the consignment, and finally the order.
            accountingUnit.MAS_Id = PIT_Accounting?.PIT_MAS_Id ?? 0;
            if (accountingUnit.MAS_Id == 0 && del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.MAS_Id = orig.Delivery.DEL_MAS_Id;
            }
            if (accountingUnit.MAS_Id == 0 && shi?.IsConsigned == true && PTC_Accounting.PAE_ConsignedPreferConsignmentValues)
            {
                accountingUnit.MAS_Id = shi?.Consignment?.DEL_MAS_Id ?? 0;
            }

            accountingUnit.MAS_Id = accountingUnit.MAS_Id == 0 ? del.DEL_MAS_Id : accountingUnit.MAS_Id;

            accountingUnit.PIT_ACR_Id = PIT_Accounting?.PIT_ACR_Id ?? 0;
            accountingUnit.OFF_Id_Content = price.OFF_Id;

            accountingUnit.DEL_Id = price.PRI_DEL_Id;
            accountingUnit.DEL_OrderDate = del.DEL_OrderDate;
            accountingUnit.SHI_Id = price.PRI_SHI_Id;
            accountingUnit.PAS_Id = price.PRI_PAS_Id;
            accountingUnit.PEX_Id = price.PRI_PEX_Id;
            accountingUnit.DEX_Id = price.PRI_DEX_Id;
            accountingUnit.PIT_Id = price.PRI_PIT_Id;

            accountingUnit.DEL_Id_Consignment = shi?.SHI_DEL_Id_Consignment ?? 0;

            // The customer is taken from the original or the consignment delivery when the flags
            // allow. If that yields 0, the order's customer is used.
            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.Customer];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.CUS_Id = orig.Delivery.DEL_CUS_Id;
            }
            else if (shi?.IsConsigned == true && PTC_Accounting.PAE_ConsignedPreferConsignmentValues)
            {
                accountingUnit.CUS_Id = shi?.Consignment?.DEL_CUS_Id ?? 0;
            }
            accountingUnit.CUS_Id = accountingUnit.CUS_Id == 0 ? del.DEL_CUS_Id : accountingUnit.CUS_Id;

            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.CustomerPriceGroup];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.CPR_Id = orig.Delivery.DEL_CPR_Id;
            }
            else if (shi?.IsConsigned == true && PTC_Accounting.PAE_ConsignedPreferConsignmentValues)
            {
                accountingUnit.CPR_Id = shi?.Consignment?.DEL_CPR_Id ?? 0;
            }
            accountingUnit.CPR_Id = accountingUnit.CPR_Id == 0 ? del.DEL_CPR_Id : accountingUnit.CPR_Id;

            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.DeliverySender];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.PVT_Id = orig.Delivery.DEL_PVT_Id;
            }
            else if (shi?.IsConsigned == true && PTC_Accounting.PAE_ConsignedPreferConsignmentValues)
            {
                accountingUnit.PVT_Id = shi?.Consignment?.DEL_PVT_Id ?? 0;
            }
            accountingUnit.PVT_Id = accountingUnit.PVT_Id == 0 ? del.DEL_PVT_Id : accountingUnit.PVT_Id;

            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.DeliveryReceiver];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.PST_Id = orig.Delivery.DEL_PST_Id;
            }
            else if (shi?.IsConsigned == true && PTC_Accounting.PAE_ConsignedPreferConsignmentValues)
            {
                accountingUnit.PST_Id = shi?.Consignment?.DEL_PST_Id ?? 0;
            }
            accountingUnit.PST_Id = accountingUnit.PST_Id == 0 ? del.DEL_PST_Id : accountingUnit.PST_Id;

            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.DeliveryPriceGroup];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.APR_Id = orig.Delivery.DEL_APR_Id;
            }
            else if (shi?.IsConsigned == true && PTC_Accounting.PAE_ConsignedPreferConsignmentValues)
            {
                accountingUnit.APR_Id = shi?.Consignment?.DEL_APR_Id ?? 0;
            }
            accountingUnit.APR_Id = accountingUnit.APR_Id == 0 ? del.DEL_APR_Id : accountingUnit.APR_Id;

            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.LoadReferenceConsignee];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.CON_Id = orig.Delivery.CON_Id;
            }
            else if (shi?.IsConsigned == true && PTC_Accounting.PAE_ConsignedPreferConsignmentValues)
            {
                accountingUnit.CON_Id = shi?.Consignment?.CON_Id ?? 0;
            }
            accountingUnit.CON_Id = accountingUnit.CON_Id == 0 ? del.CON_Id : accountingUnit.CON_Id;

            // Route and shipment type only look at originals and then fall back to the shipment,
            // not the order; they stay 0 for a price without a shipment.
            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.Route];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.ROU_Id = orig.SHI_ROU_Id;
            }
            accountingUnit.ROU_Id = accountingUnit.ROU_Id == 0 ? shi?.SHI_ROU_Id ?? 0 : accountingUnit.ROU_Id;

            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.ShipmentType];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.STY_Id = orig.SHI_STY_Id;
            }
            accountingUnit.STY_Id = accountingUnit.STY_Id == 0 ? shi?.SHI_STY_Id ?? 0 : accountingUnit.STY_Id;

            // Transport checks the original shipment, then the original delivery, or the
            // consignment delivery; then the shipment, and finally the order.
            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.Transport];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.TRA_Id = orig.SHI_TRA_Id;
                if (accountingUnit.TRA_Id == 0)
                {
                    accountingUnit.TRA_Id = orig.Delivery.DEL_TRA_Id;
                }
            }
            else if (shi?.IsConsigned == true && PTC_Accounting.PAE_ConsignedPreferConsignmentValues)
            {
                accountingUnit.TRA_Id = shi?.Consignment?.DEL_TRA_Id ?? 0;
            }
            if (accountingUnit.TRA_Id == 0)
            {
                accountingUnit.TRA_Id = shi?.SHI_TRA_Id ?? 0;
            }
            if (accountingUnit.TRA_Id == 0)
            {
                accountingUnit.TRA_Id = del.DEL_TRA_Id;
            }

            // With OFF_AccountingUseOrderRegion set, the delivery's region replaces the shipment's
            // region in both the original and the fallback paths. With shipment region 5 and order
            // region 3, the flag gives 3; without it, 5, unless the shipment region is 0.
            PTC_Accounting = accountingTypes[(int)PAE_PriceAccountingType.Region];
            if (del.IsConsignment && PTC_Accounting.PAE_ConsignmentsPreferOriginalValues && orig != null)
            {
                accountingUnit.REG_Id = orig.SHI_REG_Id;
                if (OFF_AccountingUseOrderRegion || accountingUnit.REG_Id == 0)
                {
                    accountingUnit.REG_Id = orig.Delivery.DEL_REG_Id;
                }
            }
            else if (shi?.IsConsigned == true && PTC_Accounting.PAE_ConsignedPreferConsignmentValues)
            {
                accountingUnit.REG_Id = shi?.Consignment?.DEL_REG_Id ?? 0;
            }

            if (accountingUnit.REG_Id == 0)
            {
                accountingUnit.REG_Id = shi?.SHI_REG_Id ?? 0;
                if (OFF_AccountingUseOrderRegion || accountingUnit.REG_Id == 0)
                {
                    accountingUnit.REG_Id = del.DEL_REG_Id;
                }
            }


            // The RCU supplies the resource office, broker, employee and vehicle for rule
            // matching. A price copied in Purchase mode turns off commission accounting, which
            // also keeps SetValuesFromTaxrate from setting the commission and tax accounts. Any
            // other price takes the RCU's account as its commission account.
            if (rcu != null)
            {
                accountingUnit.OFF_Id_Resource = rcu.RCU_OFF_Id_Resource;
                accountingUnit.SCO_Id = rcu.RCU_SCO_Id;
                accountingUnit.EMP_Id = rcu.RCU_EMP_Id;
                accountingUnit.VHC_Id = rcu.RCU_VHC_Id;

                if (price.PRI_RPC_Id == (int)RPC_ResourcePriceCopyMode.Purchase)
                {
                    accountingUnit.NoCommissionAccounting = true;
                }
                else
                {
                    accountingUnit.SetACC_Id_Commission(rcu.ORP_ACC_Id, RuleSource.VirtualOrpCommission);
                }
            }

            return accountingUnit;
        }


        /// <summary>
        /// Collects distinct (office, id) pairs for four lookups: price calculation codes,
        /// customers, price lists and customer price groups. Consignment originals and consignment
        /// deliveries are included, and so are the invoice customer and price group when they are
        /// non-zero. It then loads the matching rules and sorts them into the order in which
        /// ApplyRules tries them.
        /// </summary>
        internal List<AccountingRule> GetRules(List<Price> prices, List<Delivery> orders, int OFF_Id, int INH_CUS_Id, int INH_CPR_Id)
        {
            var compoundIds = new List<CompoundId>();

            var priceOfficesAndCalculationCodes = new List<OfficeIdAndId>();
            compoundIds = new List<CompoundId>();
            compoundIds.AddRange(prices.Select(p => new CompoundId(p.OFF_Id, p.PRI_PCC_Id)));

            // Distinct compares the struct by its two field values, so repeated office and code
            // pairs are sent once.
            priceOfficesAndCalculationCodes.AddRange(compoundIds.Distinct().Select(p => new OfficeIdAndId(p.OFF_Id, p.Id)));


            var customerOfficesAndIds = new List<OfficeIdAndId>();
            compoundIds = new List<CompoundId>();
            // The invoice customer is registered under the office passed in, not the order's
            // office.
            if (INH_CUS_Id != 0)
            {
                compoundIds.Add(new CompoundId(OFF_Id, INH_CUS_Id));
            }
            compoundIds.AddRange(orders.Select(del => new CompoundId(del.OFF_Id, del.DEL_CUS_Id)));
            compoundIds.AddRange(orders.SelectMany(del => del.ConsignedOriginalShipments).Select(originalShipment => new CompoundId(originalShipment.Delivery.OFF_Id, originalShipment.Delivery.DEL_CUS_Id)));
            compoundIds.AddRange(orders.SelectMany(del => del.Shipments).Where(shi => shi.SHI_DEL_Id_Consignment != 0).Select(shi => new CompoundId(shi.Consignment.OFF_Id, shi.Consignment.DEL_CUS_Id)));
            customerOfficesAndIds.AddRange(compoundIds.Distinct().Select(p => new OfficeIdAndId(p.OFF_Id, p.Id)));

            var priceLists = new List<OfficeIdAndId>();
            compoundIds = new List<CompoundId>();
            compoundIds.AddRange(orders.Select(del => new CompoundId(del.OFF_Id, del.DEL_PLI_Id)));
            compoundIds.AddRange(prices.Select(p => new CompoundId(p.OFF_Id, p.PRI_PLI_Id)));
            compoundIds.AddRange(orders.SelectMany(del => del.Shipments).Where(shi => shi.SHI_DEL_Id_Consignment != 0).Select(shi => new CompoundId(shi.Consignment.OFF_Id, shi.Consignment.DEL_PLI_Id)));
            priceLists.AddRange(compoundIds.Distinct().Select(p => new OfficeIdAndId(p.OFF_Id, p.Id)));

            var customerPriceGroups = new List<OfficeIdAndId>();
            compoundIds = new List<CompoundId>();
            if (INH_CPR_Id != 0)
            {
                compoundIds.Add(new CompoundId(OFF_Id, INH_CPR_Id));
            }
            compoundIds.AddRange(orders.Select(del => new CompoundId(del.OFF_Id, del.DEL_CPR_Id)));
            compoundIds.AddRange(orders.SelectMany(del => del.Shipments).Where(shi => shi.SHI_DEL_Id_Consignment != 0).Select(shi => new CompoundId(shi.Consignment.OFF_Id, shi.Consignment.DEL_CPR_Id)));
            compoundIds.AddRange(orders.SelectMany(del => del.ConsignedOriginalShipments).Select(originalShipment => new CompoundId(originalShipment.Delivery.OFF_Id, originalShipment.Delivery.DEL_CPR_Id)));
            customerPriceGroups.AddRange(compoundIds.Distinct().Select(p => new OfficeIdAndId(p.OFF_Id, p.Id)));

            var rules = _serverAccounting.GetRulesForOrders(priceOfficesAndCalculationCodes, customerOfficesAndIds, priceLists, customerPriceGroups);

            // The order matters because each rule only fills fields that are still empty, so rules
            // earlier in the list take precedence.
            rules.Sort((a, b) => CompareRules(a, b));

            return rules;
        }

        /// <summary>
        /// Sorts by target, highest ACR_ART_Id first. Within a target, rules with PAE_Id 0 come
        /// after all others, then those with 1, then those with 13, because the compare of false
        /// with true puts false first. Ties are broken by PAE_Order and then ACR_Order, both
        /// ascending. For example, a Customer rule sorts before an All rule with the same target.
        /// </summary>
        internal static int CompareRules(AccountingRule a, AccountingRule b)
        {
            var result = a.ACR_ART_Id.CompareTo(b.ACR_ART_Id) * -1;

            if (result != 0) return result;
            result = (a.ACR_PAE_Id == 0).CompareTo(b.ACR_PAE_Id == 0);

            if (result != 0) return result;
            result = (a.ACR_PAE_Id == 1).CompareTo(b.ACR_PAE_Id == 1);

            if (result != 0) return result;
            result = (a.ACR_PAE_Id == 13).CompareTo(b.ACR_PAE_Id == 13);

            if (result != 0) return result;
            result = a.PAE_Order.CompareTo(b.PAE_Order);

            if (result != 0) return result;
            return a.ACR_Order.CompareTo(b.ACR_Order);
        }

        /// <summary>
        /// Value pair of office and id, used as the key when removing duplicates before the pairs
        /// are mapped to OfficeIdAndId.
        /// </summary>
        private struct CompoundId
        {
            public int OFF_Id;

            public int Id;

            public CompoundId(int OFF_Id, int Id)
            {
                this.OFF_Id = OFF_Id;
                this.Id = Id;
            }
        }
    }
}
