/*
 * Holds the customer-search filters for the invoice summary. It shares the date range, inclusion
 * flags, REG_Id and IPT flags of the print-data parameters but has no CUS_Id, DaysExpired or
 * IncludeReminders.
 */
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



public class InvoiceSummarySearchCustomers2Parameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    /// <summary>
    /// Both bounds are plain DateTime values, so leaving one out yields default(DateTime).
    /// </summary>
    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }

    public bool ExpiredOnly { get; set; }
    public bool IncludeOpen { get; set; }
    public bool IncludePayed { get; set; }
    public int REG_Id { get; set; }

    public bool IPT_1_Invoice { get; set; }
    public bool IPT_2_Correction { get; set; }
    public bool IPT_3_Interest { get; set; }
    public bool IPT_4_Manual { get; set; }
    public bool IPT_5_ManualCorrection { get; set; }
    public bool IPT_6_Kickback { get; set; }


    #endregion
}
