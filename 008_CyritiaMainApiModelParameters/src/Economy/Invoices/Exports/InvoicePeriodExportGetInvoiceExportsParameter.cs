using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;


/// <summary>
/// Request for the exports of the listed invoices.
/// </summary>
public class InvoicePeriodExportGetInvoiceExportsParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    /// <summary>
    /// Stays null when omitted, as there is no initializer.
    /// </summary>
    public List<int> INH_Ids { get; set; }

    #endregion
}
