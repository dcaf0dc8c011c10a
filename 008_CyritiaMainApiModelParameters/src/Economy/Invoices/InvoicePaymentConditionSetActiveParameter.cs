using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request setting the active flag of one payment condition; false deactivates it.
/// </summary>
public class InvoicePaymentConditionSetActiveParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IPC_Id { get; set; }

    public bool IPC_Active { get; set; }

    #endregion Attributes
}
