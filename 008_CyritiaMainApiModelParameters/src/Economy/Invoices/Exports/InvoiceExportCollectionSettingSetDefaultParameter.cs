using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;



/// <summary>
/// Request making one export collection setting the office default.
/// </summary>
public class InvoiceExportCollectionSettingSetDefaultParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int ICS_Id { get; set; }

    #endregion
}
