using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request for the reminders tied to one invoice within an office.
/// </summary>
public class InvoiceGetInvoiceRelatedRemindersParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int INH_Id { get; set; }

    #endregion
}
