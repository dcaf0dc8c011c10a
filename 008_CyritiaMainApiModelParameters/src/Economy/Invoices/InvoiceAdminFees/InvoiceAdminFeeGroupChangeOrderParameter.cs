using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceAdminFees;

/// <summary>
/// Request moving one admin fee group one step; up picks the direction.
/// </summary>
public class InvoiceAdminFeeGroupChangeOrderParameter
{
    #region Attributes

    public int OFF_Id { get; set; } // this property is required. Notice the lack of the nullable '?'

    [Required]
    public int IAG_Id { get; set; }

    public bool up { get; set; }


    #endregion Attributes
}
