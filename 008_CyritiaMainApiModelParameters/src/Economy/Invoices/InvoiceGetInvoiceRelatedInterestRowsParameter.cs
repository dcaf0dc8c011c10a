using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request for the interest rows tied to one invoice, scoped to an office. Both ids are plain ints.
/// </summary>
public class InvoiceGetInvoiceRelatedInterestRowsParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    /// <summary>
    /// [Required] on a non-nullable int never fails, so an omitted id binds as 0.
    /// </summary>
    [Required]
    public int INH_Id { get; set; }

    #endregion
}
