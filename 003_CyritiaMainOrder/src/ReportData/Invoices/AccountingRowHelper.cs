/*
 * Collapses sales-ledger transaction items into summarized accounting rows. Items with the same
 * key are merged by adding their debit and credit amounts, and the first item of each group
 * supplies every other field. The filtered overload applies a predicate and then calls the
 * unfiltered one. The merged rows are sorted by account code, and each row's amounts are then
 * netted so that only one side, debit or credit, carries a value. New rows come from the injected
 * factory.
 */
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.ReportData.Invoices;

public class AccountingRowHelper : IAccountingRowHelper
{
    protected readonly IAccountingRowFactory _invoicesAccountingRowFactory;
     
    /// <summary>
    /// A null list gives an empty result. The predicate is invoked once per item in list order, so
    /// it must be non-null whenever the list has items.
    /// </summary>
    public List<AccountingRow> GetSummarizedAccountingRows(List<SalesLedgerTransactionItem> slis, Predicate<SalesLedgerTransactionItem> include)
    {
        List<SalesLedgerTransactionItem> includedSlis = new List<SalesLedgerTransactionItem>();
        if (slis != null)
        {
            foreach (SalesLedgerTransactionItem sli in slis)
            {
                if (include(sli))
                {
                    includedSlis.Add(sli);
                }
            }
        }

        return GetSummarizedAccountingRows(includedSlis);

    }

    /// <summary>
    /// The list must be non-null here because the foreach would throw on null; only the filtered
    /// overload guards against that.
    /// </summary>
    public List<AccountingRow> GetSummarizedAccountingRows(List<SalesLedgerTransactionItem> slis)
    {
        Dictionary<string, AccountingRow> invoiceAccountingRows = new Dictionary<string, AccountingRow>();

        foreach (SalesLedgerTransactionItem sli in slis)
        {
            string key = GetKey(sli);
            if (!invoiceAccountingRows.TryGetValue(key, out var invoiceAccountingRow))
            {
                // The first item of a group seeds the row. SLI_SBA_Id, SLI_SIT_Id and SLI_Comment
                // are not part of the key, so later items with different values for them are
                // merged and the first item's values are kept.
                invoiceAccountingRow = _invoicesAccountingRowFactory.Create();

                invoiceAccountingRow.OFF_Id = sli.OFF_Id;
                invoiceAccountingRow.SLI_ACC_Id = sli.SLI_ACC_Id;
                invoiceAccountingRow.SLI_TAX_Id = sli.SLI_TAX_Id;
                invoiceAccountingRow.SLI_REG_Id = sli.SLI_REG_Id;
                invoiceAccountingRow.SLI_EU1_Id = sli.SLI_EU1_Id;
                invoiceAccountingRow.SLI_EU2_Id = sli.SLI_EU2_Id;
                invoiceAccountingRow.SLI_EU3_Id = sli.SLI_EU3_Id;
                invoiceAccountingRow.SLI_EU4_Id = sli.SLI_EU4_Id;
                invoiceAccountingRow.SLI_EU5_Id = sli.SLI_EU5_Id;
                invoiceAccountingRow.SLT_Date = sli.SLT_Date;
                invoiceAccountingRow.SLI_Debet = sli.SLI_Debet;
                invoiceAccountingRow.SLI_Credit = sli.SLI_Credit;
                invoiceAccountingRow.SLI_Debet_Customer = sli.SLI_Debet_Customer;
                invoiceAccountingRow.SLI_Credit_Customer = sli.SLI_Credit_Customer;
                invoiceAccountingRow.SLI_POC_Id = sli.SLI_POC_Id;
                invoiceAccountingRow.SLI_SBA_Id = sli.SLI_SBA_Id;
                invoiceAccountingRow.SLI_SIT_Id = sli.SLI_SIT_Id;
                invoiceAccountingRow.SLI_Comment = sli.SLI_Comment;
                invoiceAccountingRow.ConsignmentFreightBill = sli.ConsignmentFreightBill;
                invoiceAccountingRow.ConsignmentMonth = sli.ConsignmentMonth;
                invoiceAccountingRow.OrderDateMonth = sli.OrderDateMonth;

                invoiceAccountingRows[key] = invoiceAccountingRow;
            }
            else
            {
                // Amounts are added only for items after the first. For the nullable customer
                // amounts, one null on either side makes the sum null, and it stays null for the
                // rest of the group: for example, null plus 5 plus 3 gives null.
                invoiceAccountingRow.SLI_Credit += sli.SLI_Credit;
                invoiceAccountingRow.SLI_Debet += sli.SLI_Debet;
                invoiceAccountingRow.SLI_Credit_Customer += sli.SLI_Credit_Customer;
                invoiceAccountingRow.SLI_Debet_Customer += sli.SLI_Debet_Customer;
            }
        }

        var results = new List<AccountingRow>(invoiceAccountingRows.Values);
        // string.Compare is culture-sensitive. Every comparison reads ACC_Code, which makes a
        // fresh cache lookup for each row involved.
        results.Sort((a, b) => string.Compare(a.ACC_Code, b.ACC_Code)); // Sorting 

        foreach (var invoiceAccountingRow in results)
        {
            // Netting example: debit 100 and credit 130 give a net of -30, so the row ends with
            // debit 0 and credit 30. With debit 130 and credit 100, the row ends with debit 30 and
            // credit 0.
            decimal netAmountYYY = invoiceAccountingRow.SLI_Debet - invoiceAccountingRow.SLI_Credit;
            if (netAmountYYY < 0)
            {
                invoiceAccountingRow.SLI_Debet = 0;
                invoiceAccountingRow.SLI_Credit = -netAmountYYY;
            }
            else
            {
                invoiceAccountingRow.SLI_Credit = 0;
                invoiceAccountingRow.SLI_Debet = netAmountYYY;
            }            

            // The null-coalescing parts change nothing, so a null on either side makes cuss null.
            // Because null < 0 is false, the else branch then runs: customer credit becomes 0 and
            // customer debit becomes null. For example, a customer debit of 50 with a null
            // customer credit ends as debit null and credit 0.
            decimal? cuss = (invoiceAccountingRow.SLI_Debet_Customer ?? (decimal?)null) - (invoiceAccountingRow.SLI_Credit_Customer ?? (decimal?)null);
            if (cuss < 0)
            {
                invoiceAccountingRow.SLI_Debet_Customer = 0;
                invoiceAccountingRow.SLI_Credit_Customer = -cuss;
            }
            else
            {
                invoiceAccountingRow.SLI_Credit_Customer = 0;
                invoiceAccountingRow.SLI_Debet_Customer = cuss;
            }
        }

        return results;
    }

    /// <summary>
    /// A null id formats as "0", so items with a null id and items with an id of 0 fall into the
    /// same group. string.Join writes null strings as empty, so a null consignment or month value
    /// and an empty one also group together.
    /// </summary>
    static private string GetKey(SalesLedgerTransactionItem itm)
    {
        const string sep = "-"; // A separator unlikely to be used in a value. Should not be equal to "0".
        string[] keyValues =
        [
            itm.OFF_Id.ToString(),
            itm.SLI_ACC_Id.ToString(),
            itm.SLI_TAX_Id.GetValueOrDefault().ToString(),
            itm.SLI_REG_Id.GetValueOrDefault().ToString(),
            itm.SLI_EU1_Id.GetValueOrDefault().ToString(),
            itm.SLI_EU2_Id.GetValueOrDefault().ToString(),
            itm.SLI_EU3_Id.GetValueOrDefault().ToString(),
            itm.SLI_EU4_Id.GetValueOrDefault().ToString(),
            itm.SLI_EU5_Id.GetValueOrDefault().ToString(),
            itm.SLT_Date.ToShortDateString(),
            itm.SLI_POC_Id.GetValueOrDefault().ToString(),
            itm.ConsignmentFreightBill,
            itm.ConsignmentMonth,
            itm.OrderDateMonth,
        ];
        return string.Join(sep, keyValues);
    }

    /// <summary>
    /// The factory must be non-null; it is not called until the first new group is seen.
    /// </summary>
    public AccountingRowHelper(IAccountingRowFactory invoicesAccountingRowFactory)
    {
        _invoicesAccountingRowFactory = invoicesAccountingRowFactory;
    }
}
