using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;


/// <summary>
/// Request sorting exports alphabetically; falling picks the direction.
/// </summary>
public class InvoiceExportChangeOrderAlphaParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public bool falling { get; set; }

    #endregion
}
