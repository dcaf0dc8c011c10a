using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;



/// <summary>
/// Request sorting template schemes alphabetically; descending picks the direction.
/// </summary>
public class InvoiceTemplateSchemeChangeOrderAlphaParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public bool descending { get; set; }

    #endregion Attributes
}
