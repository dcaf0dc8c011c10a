using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request asking whether an invoice belongs to the given customer; both ids are sent.
/// </summary>
public class InvoiceCheckInvoiceOwnershipParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int CUS_Id { get; set; }

    [Required]
    public int INH_Id { get; set; }

    #endregion
}
