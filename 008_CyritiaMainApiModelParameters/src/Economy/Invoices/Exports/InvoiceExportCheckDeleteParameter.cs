using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;


/// <summary>
/// Request asking whether one invoice export can be deleted.
/// </summary>
public class InvoiceExportCheckDeleteParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IES_Id { get; set; }

    #endregion
}
