/*
 * Holds the filters for a reminder search: a SearchModes value with its SearchKey, a date range,
 * two narrowing flags and a REG_Id.
 */
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;
using Cyritia.Main.Model.Economy.Invoices;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



public class InvoiceReminderSearchInvoicesReminders2Parameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public InvoiceReminder.SearchModes SearchMode { get; set; }
    public string SearchKey { get; set; }

    /// <summary>
    /// Neither bound is nullable, so a date left out of the request arrives as default(DateTime)
    /// rather than as absent.
    /// </summary>
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }

    public bool OpenOnly { get; set; }
    public bool UnpaidOnly { get; set; }
    public int REG_Id { get; set; }


    #endregion
}
