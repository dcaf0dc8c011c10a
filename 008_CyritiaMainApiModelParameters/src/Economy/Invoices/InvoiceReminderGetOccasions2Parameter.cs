using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request for reminder occasions, optionally the latest only.
/// </summary>
public class InvoiceReminderGetOccasions2Parameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public bool LatestOnly { get; set; }

    #endregion
}
