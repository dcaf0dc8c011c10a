using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request naming the reminder occasion to delete.
/// </summary>
public class InvoiceReminderDeleteOccasionParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IRO_Id { get; set; }

    #endregion
}
