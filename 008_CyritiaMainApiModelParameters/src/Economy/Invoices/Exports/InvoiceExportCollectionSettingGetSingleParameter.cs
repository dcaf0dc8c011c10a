using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;



namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;



/// <summary>
/// Request for one export collection setting in an office.
/// </summary>
public class InvoiceExportCollectionSettingGetSingleParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int ICS_Id { get; set; }

    #endregion
}
