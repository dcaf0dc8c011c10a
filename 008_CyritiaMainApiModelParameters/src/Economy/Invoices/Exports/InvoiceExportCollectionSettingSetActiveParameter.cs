using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;


/// <summary>
/// Request setting the active flag of one collection setting; false deactivates it.
/// </summary>
public class InvoiceExportCollectionSettingSetActiveParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int ICS_Id { get; set; }

    public bool isActive { get; set; }

    #endregion
}
