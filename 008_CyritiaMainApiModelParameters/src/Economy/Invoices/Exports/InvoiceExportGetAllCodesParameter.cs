using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;

/// <summary>
/// Request for the codes of one export; the unmarked id binds as 0 when omitted.
/// </summary>
public class InvoiceExportGetAllCodesParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public int IES_Id { get; set; }

    #endregion
}
