using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceAdminFees;

/// <summary>
/// Request setting the active flag of one admin fee group; false deactivates it.
/// </summary>
public class InvoiceAdminFeeGroupSetActiveParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IAG_Id { get; set; }

    public bool IAG_Active { get; set; }

    #endregion Attributes
}
