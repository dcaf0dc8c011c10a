using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request naming the invoice period to delete within an office.
/// </summary>
public class InvoiceDeleteInvoicePeriodParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int INP_Id { get; set; }



    #endregion
}
