/*
 * Collapses sales ledger transaction items into summarized accounting rows. Items that share a key
 * built from OFF_Id, account, region, tax, unit IDs, date and SBA ID are merged by adding their
 * amounts. The merged rows are sorted by account code, and each is netted so that at most one of
 * debet or credit stays non-zero. AccountingRowHelperFactory supplies helpers bound to the row
 * factory.
 */
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class AccountingRowHelper
    {
        protected readonly IAccountingRowFactory _supplierBillsAccountingRowFactory;

        /// <summary>
        /// Keeps only the items for which include returns true, in their original order, then
        /// summarizes those.
        /// </summary>
        public List<AccountingRow> GetSummarizedAccountingRows(List<SalesLedgerTransactionItem> slis, Predicate<SalesLedgerTransactionItem> include)
        {
            List<SalesLedgerTransactionItem> filteredSlis = new();
            foreach (var slt in slis)
            {
                if (!include(slt))
                {
                    continue;
                }

                filteredSlis.Add(slt);
            }
            return GetSummarizedAccountingRows(filteredSlis);
        }

        public List<AccountingRow> GetSummarizedAccountingRows(List<SalesLedgerTransactionItem> slis)
        {
            Dictionary<string, AccountingRow> accountingRows = new();

            foreach (var sli in slis)
            {
                string key = GetKey(sli);
                // The first item with a key seeds the row with all its fields, including
                // SLI_SIT_Id and SLI_POC_Id. Those two are not part of the key, so later items
                // with other values for them are merged under the first item's values.
                if (!accountingRows.TryGetValue(key, out var existingAccountingRow))
                {
                    var newAccountingRow = _supplierBillsAccountingRowFactory.Create();
                    newAccountingRow.OFF_Id = sli.OFF_Id;
                    newAccountingRow.SLI_ACC_Id = sli.SLI_ACC_Id;
                    newAccountingRow.SLI_REG_Id = sli.SLI_REG_Id;
                    newAccountingRow.SLI_EU1_Id = sli.SLI_EU1_Id;
                    newAccountingRow.SLI_EU2_Id = sli.SLI_EU2_Id;
                    newAccountingRow.SLI_EU3_Id = sli.SLI_EU3_Id;
                    newAccountingRow.SLI_EU4_Id = sli.SLI_EU4_Id;
                    newAccountingRow.SLI_EU5_Id = sli.SLI_EU5_Id;
                    newAccountingRow.SLT_Date = sli.SLT_Date;
                    newAccountingRow.SLI_Debet = sli.SLI_Debet;
                    newAccountingRow.SLI_Credit = sli.SLI_Credit;
                    newAccountingRow.SLI_Debet_Customer = sli.SLI_Debet_Customer;
                    newAccountingRow.SLI_Credit_Customer = sli.SLI_Credit_Customer;
                    newAccountingRow.SLI_TAX_Id = sli.SLI_TAX_Id;
                    newAccountingRow.SLI_POC_Id = sli.SLI_POC_Id;
                    newAccountingRow.SLI_SBA_Id = sli.SLI_SBA_Id;
                    newAccountingRow.SLI_SIT_Id = sli.SLI_SIT_Id;
                    accountingRows[key] = newAccountingRow;
                }
                else
                {
                    var accountingRow = existingAccountingRow;
                    accountingRow.SLI_Credit += sli.SLI_Credit;
                    accountingRow.SLI_Debet += sli.SLI_Debet;
                    // Nullable addition: if either side is null the customer sum becomes null and
                    // stays null for every later item with this key.
                    accountingRow.SLI_Credit_Customer = accountingRow.SLI_Credit_Customer + sli.SLI_Credit_Customer;
                    accountingRow.SLI_Debet_Customer = accountingRow.SLI_Debet_Customer + sli.SLI_Debet_Customer;
                }
            }

            List<AccountingRow> accountingRowsResult = new(accountingRows.Values);
            // Only the account code is compared, and List.Sort is not stable, so rows with the
            // same code may come out in any order.
            accountingRowsResult.Sort((AccountingRow a, AccountingRow b) =>
            {
                return string.Compare(a.ACC_Code, b.ACC_Code);
            });

            foreach (var accountingRow in accountingRowsResult)
            {
                // Netting example: debet 100 and credit 130 give -30, leaving debet 0 and credit
                // 30; equal amounts leave both 0.
                var debetCredit = accountingRow.SLI_Debet - accountingRow.SLI_Credit;
                if (debetCredit < 0)
                {
                    accountingRow.SLI_Debet = 0;
                    accountingRow.SLI_Credit = -debetCredit;
                }
                else
                {
                    accountingRow.SLI_Credit = 0;
                    accountingRow.SLI_Debet = debetCredit;
                }

                // If either customer amount is null the difference is null, and null < 0 is false.
                // The else branch then sets credit to 0 and debet to null.
                var debetCreditCustomer = accountingRow.SLI_Debet_Customer - accountingRow.SLI_Credit_Customer;
                if (debetCreditCustomer < 0)
                {
                    accountingRow.SLI_Debet_Customer = 0;
                    accountingRow.SLI_Credit_Customer = -debetCreditCustomer;
                }
                else
                {
                    accountingRow.SLI_Credit_Customer = 0;
                    accountingRow.SLI_Debet_Customer = debetCreditCustomer;
                }
            }
            return accountingRowsResult;
        }

        /// <summary>
        /// Null IDs are written as 0, so a null ID and a 0 ID merge into the same row.
        /// </summary>
        static string GetKey(SalesLedgerTransactionItem itm)
        {
            return $"{itm.OFF_Id}-{itm.SLI_ACC_Id}-{itm.SLI_REG_Id ?? 0}-{itm.SLI_TAX_Id ?? 0}-{itm.SLI_EU1_Id ?? 0}-{itm.SLI_EU2_Id ?? 0}-{itm.SLI_EU3_Id ?? 0}-{itm.SLI_EU4_Id ?? 0}-{itm.SLI_EU5_Id ?? 0}-{itm.SLT_Date.ToShortDateString()}-{itm.SLI_SBA_Id ?? 0}";
        }

        public AccountingRowHelper(IAccountingRowFactory supplierBillsAccountingRowFactory)
        {
            _supplierBillsAccountingRowFactory = supplierBillsAccountingRowFactory;
        }

    }

    /// <summary>
    /// Hands out helpers that share one row factory, resolved from the Lazy on the first Create.
    /// </summary>
    public class AccountingRowHelperFactory : IAccountingRowHelperFactory
    {
        private readonly Lazy<IAccountingRowFactory> _supplierBillsAccountingRowFactory;

        public AccountingRowHelperFactory(Lazy<IAccountingRowFactory> supplierBillsAccountingRowFactory)
        {
            _supplierBillsAccountingRowFactory = supplierBillsAccountingRowFactory;
        }

        public AccountingRowHelper Create() => new(_supplierBillsAccountingRowFactory.Value);

    }
}
