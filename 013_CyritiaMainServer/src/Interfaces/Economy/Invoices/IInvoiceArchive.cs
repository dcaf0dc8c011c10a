/*
 * Reads archived invoices as DataSets in four ways: all of them, by period type and date range, by
 * one INP_Id, or by one invoice number.
 */
using System;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceArchive
    {
        DataSet GetInvoicesAll(int OFF_Id);
        DataSet GetInvoicesBySearch(int OFF_Id, int IPT_Id, DateTime DateFrom, DateTime DateTo);
        DataSet GetInvoicesByPeriod(int OFF_Id, int INP_Id);
        DataSet GetInvoicesSpecific(int OFF_Id, int InvoiceNumber);
    }
}
