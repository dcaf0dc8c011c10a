using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;


/// <summary>
/// Request sorting collection settings alphabetically; falling picks the direction.
/// </summary>
public class InvoiceExportCollectionSettingChangeOrderAlphaParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public bool falling { get; set; }

    #endregion
}
