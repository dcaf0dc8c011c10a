/*
 * Holds the filters for a reminder search, field for field the same as the version with the 2
 * suffix: a SearchModes value, SearchKey, dates, flags and REG_Id.
 */
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;
using Cyritia.Main.Model.Economy.Invoices;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



public class InvoiceReminderSearchInvoicesRemindersParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public InvoiceReminder.SearchModes SearchMode { get; set; }
    public string SearchKey { get; set; }

    /// <summary>
    /// Both bounds are plain DateTime, so an omitted one arrives as default(DateTime), not as null.
    /// </summary>
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }

    public bool OpenOnly { get; set; }
    public bool UnpaidOnly { get; set; }
    public int REG_Id { get; set; }


    #endregion
}
