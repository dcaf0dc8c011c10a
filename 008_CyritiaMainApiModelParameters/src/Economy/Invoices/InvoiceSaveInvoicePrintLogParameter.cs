using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;


namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;


/// <summary>
/// Request writing one print log entry for an invoice by a user.
/// </summary>
public class InvoiceSaveInvoicePrintLogParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    /// <summary>
    /// Log entry id; unmarked, so an omitted value binds as 0.
    /// </summary>
    public int IEL_Id { get; set; }

    [Required]
    public int IEL_INH_Id { get; set; }

    [Required]
    public int IEL_USR_Id { get; set; }

    /// <summary>
    /// DateTime carries no time zone here; an omitted value binds as DateTime.MinValue.
    /// </summary>
    public DateTime IEL_LogTime { get; set; }

    #endregion
}
