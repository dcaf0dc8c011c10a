using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;

/// <summary>
/// Request searching the export log of one invoice; includeLocal widens the result.
/// </summary>
public class InvoiceExportLogSearchParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int INH_Id { get; set; }

    public bool includeLocal { get; set; }

    #endregion
}
