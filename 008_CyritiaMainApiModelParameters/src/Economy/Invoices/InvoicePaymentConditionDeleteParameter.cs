using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request naming the payment condition to delete.
/// </summary>
public class InvoicePaymentConditionDeleteParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IPC_Id { get; set; }

    #endregion Attributes
}
