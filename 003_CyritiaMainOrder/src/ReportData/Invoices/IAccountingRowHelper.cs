/*
 * Summarizes sales ledger transaction items into accounting rows. One overload selects items
 * through a predicate, and the other has no predicate parameter.
 */
using System;
using System.Collections.Generic;

namespace Cyritia.Main.Order.ReportData.Invoices
{
	public interface IAccountingRowHelper
	{
		List<Order.ReportData.Invoices.AccountingRow> GetSummarizedAccountingRows(List<SalesLedgerTransactionItem> slis, Predicate<SalesLedgerTransactionItem> include);

		List<AccountingRow> GetSummarizedAccountingRows(List<SalesLedgerTransactionItem> slis);
	}
}
