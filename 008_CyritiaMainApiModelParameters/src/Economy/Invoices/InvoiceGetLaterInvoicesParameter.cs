using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request for invoices later than the given invoice, with period id and open flag as further
/// filters.
/// </summary>
public class InvoiceGetLaterInvoicesParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int INH_Id { get; set; }

    /// <summary>
    /// Not marked required, so an omitted period id binds as 0.
    /// </summary>
    public int INP_Id { get; set; }

    public bool IncludeOpen { get; set; }

    #endregion
}
