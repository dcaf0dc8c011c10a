/*
 * Gathers what completing a manual invoice header needs: INH_Id, CUS_Id, a correction flag, an int
 * ApplyFee, an invoice date and a text.
 */
using System.ComponentModel.DataAnnotations;
using NodaTime;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


public class ManualInvoiceCompleteInvoiceHeaderParameter
{
    #region Attributes

    /// <summary>
    /// None of these fields carries [Required], so an omitted int arrives as 0.
    /// </summary>
    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public int INH_Id { get; set; }

    public int CUS_Id { get; set; }

    public bool IsManualCorrection { get; set; }

    public int ApplyFee { get; set; }

    [NullableLocalDate]
    public LocalDate INH_InvoiceDate { get; set; }

    public string INH_Text { get; set; }

    #endregion
}
