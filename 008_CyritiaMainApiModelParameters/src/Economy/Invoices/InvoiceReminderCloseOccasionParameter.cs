using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request closing one reminder occasion.
/// </summary>
public class InvoiceReminderCloseOccasionParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IRO_Id { get; set; }

    #endregion
}
