using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;

/// <summary>
/// Request moving one template scheme one step; up picks the direction.
/// </summary>
public class InvoiceTemplateSchemeChangeOrderParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int ITS_Id { get; set; }

    public bool up { get; set; }


    #endregion Attributes
}
