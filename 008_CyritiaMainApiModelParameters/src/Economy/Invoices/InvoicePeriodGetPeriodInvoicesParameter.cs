using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;



namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request for the invoices of one invoice period.
/// </summary>
public class InvoicePeriodGetPeriodInvoicesParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int INP_Id { get; set; }

    #endregion
}
