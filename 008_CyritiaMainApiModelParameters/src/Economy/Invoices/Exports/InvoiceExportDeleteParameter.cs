using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;

/// <summary>
/// Request naming the invoice export to delete.
/// </summary>
public class InvoiceExportDeleteParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IES_Id { get; set; }

    #endregion
}
