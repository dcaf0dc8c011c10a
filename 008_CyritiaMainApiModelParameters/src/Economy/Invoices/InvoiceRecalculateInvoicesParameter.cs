using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request recalculating a set of invoices for a user within an office.
/// </summary>
public class InvoiceRecalculateInvoicesParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    /// <summary>
    /// Non-nullable reference type without an initializer, so it stays null when the list is
    /// omitted.
    /// </summary>
    public List<int> invoiceIds { get; set; }

    public int USR_Id { get; set; }

    #endregion
}
