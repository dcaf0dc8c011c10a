/*
 * Groups a list of invoice summary rows with one advance total.
 */
using System.Collections.Generic;

using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.ReportData.InvoiceSummaries;

public class InvoiceSummary
{
    public InvoiceSummary()
    {
        Invoices = new List<Invoice>();
        TotalAdvance = decimal.Zero;
    }

    /// <summary>
    /// Keeps the caller's list itself, not a copy, so later changes to that list show here.
    /// </summary>
    public InvoiceSummary(List<Invoice> invoices, decimal totalAdvance)
    {
        Invoices = invoices;
        TotalAdvance = totalAdvance;
    }

    public List<Invoice> Invoices { get; set; }

    public decimal TotalAdvance { get; set; }
}
