using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;


/// <summary>
/// Request linking or unlinking one export in a collection setting, by Checked.
/// </summary>
public class InvoiceExportCollectionSettingSaveExportParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int ICS_Id { get; set; }

    [Required]
    public int IES_Id { get; set; }

    public bool Checked { get; set; }

    #endregion
}
