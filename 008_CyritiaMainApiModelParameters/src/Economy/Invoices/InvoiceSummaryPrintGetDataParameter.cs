/*
 * Holds the filters for gathering summary print data for one CUS_Id: a date range, expiry
 * settings, which invoice states and reminders to include, a REG_Id and six IPT flags.
 */
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


public class InvoiceSummaryPrintGetDataParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public int CUS_Id { get; set; }

    public DateTime DateFrom { get; set; }
    public DateTime DateTo { get; set; }

    public bool ExpiredOnly { get; set; }
    public int DaysExpired { get; set; }
    public bool IncludeOpen { get; set; }
    public bool IncludePayed { get; set; }
    public bool IncludeReminders { get; set; }
    public int REG_Id { get; set; }

    /// <summary>
    /// Six independent flags, one for each numbered IPT kind, and each one defaults to false when
    /// omitted.
    /// </summary>
    public bool IPT_1_Invoice { get; set; }
    public bool IPT_2_Correction { get; set; }
    public bool IPT_3_Interest { get; set; }
    public bool IPT_4_Manual { get; set; }
    public bool IPT_5_ManualCorrection { get; set; }
    public bool IPT_6_Kickback { get; set; }


    #endregion
}
