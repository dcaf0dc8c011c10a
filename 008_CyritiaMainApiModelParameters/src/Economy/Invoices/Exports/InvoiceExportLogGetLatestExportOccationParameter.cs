using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;


/// <summary>
/// Request for the latest export occasion of one export, for the listed customers.
/// </summary>
public class InvoiceExportLogGetLatestExportOccationParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IES_Id { get; set; }

    /// <summary>
    /// Stays null when omitted, as there is no initializer.
    /// </summary>
    public List<int> CUS_Ids { get; set; }

    #endregion
}
