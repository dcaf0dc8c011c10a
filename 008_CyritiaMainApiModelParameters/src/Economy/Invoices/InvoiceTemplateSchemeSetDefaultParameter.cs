using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request making one template scheme the office default.
/// </summary>
public class InvoiceTemplateSchemeSetDefaultParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int ITS_Id { get; set; }

    #endregion Attributes
}
