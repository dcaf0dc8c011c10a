using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceAdminFees;


/// <summary>
/// Request for one admin fee group in an office.
/// </summary>
public class InvoiceAdminFeeGroupGetSingleParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IAG_Id { get; set; }

    #endregion Attributes
}
