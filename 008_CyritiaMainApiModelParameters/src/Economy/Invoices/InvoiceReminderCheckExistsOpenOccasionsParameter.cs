using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;



namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request asking whether the office has any open reminder occasions.
/// </summary>
public class InvoiceReminderCheckExistsOpenOccasionsParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    #endregion
}
