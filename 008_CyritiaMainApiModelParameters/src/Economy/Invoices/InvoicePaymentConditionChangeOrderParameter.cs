using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request moving one payment condition one step; Up picks the direction.
/// </summary>
public class InvoicePaymentConditionChangeOrderParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IPC_Id { get; set; }

    public bool Up { get; set; }


    #endregion Attributes
}
