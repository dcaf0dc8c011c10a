using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceAdminFees;



/// <summary>
/// Request asking whether one admin fee group can be deleted.
/// </summary>
public class InvoiceAdminFeeGroupCheckDeleteParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IAG_Id { get; set; }

    #endregion Attributes
}
