using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request returning an open manual invoice period for the region, or creating one.
/// </summary>
public class ManualInvoiceGetOpenOrCreateInvoicePeriodParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    /// <summary>
    /// Not nullable, so an omitted region binds as 0 rather than failing.
    /// </summary>
    public int REG_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    public int USR_Id { get; set; } 

    /// <summary>
    /// Selects the manual correction kind instead of a plain manual invoice.
    /// </summary>
    public bool IsManualCorrection { get; set; }

    #endregion
}
