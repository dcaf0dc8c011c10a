using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request for a new, unsaved template scheme for the office.
/// </summary>
public class InvoiceTemplateSchemeGetNewParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'


    #endregion Attributes
}
