using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request making one payment condition the office default.
/// </summary>
public class InvoicePaymentConditionSetDefaultParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IPC_Id { get; set; }

    #endregion Attributes
}
