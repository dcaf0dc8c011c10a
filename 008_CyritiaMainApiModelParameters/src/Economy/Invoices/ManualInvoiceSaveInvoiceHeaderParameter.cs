/*
 * Gathers the fields for saving a manual invoice header: six int keys, a correction flag, an
 * optional CUS_Reference, an invoice date and a text.
 */
using System.ComponentModel.DataAnnotations;
using NodaTime;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


public class ManualInvoiceSaveInvoiceHeaderParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public int INH_Id { get; set; } 

    public int USR_Id { get; set; }

    public int CUS_Id { get; set; }

    public int INP_Id { get; set; }

    public int CUR_Id { get; set; }

    public int CPR_Id { get; set; }

    public bool IsManualCorrection { get; set; }

    /// <summary>
    /// Only CUS_Reference is declared nullable, so null is an expected value for it, unlike
    /// INH_Text.
    /// </summary>
    public string? CUS_Reference { get; set; }

    [NullableLocalDate]
    public LocalDate INH_InvoiceDate { get; set; }

    public string INH_Text { get; set; }

    #endregion
}
