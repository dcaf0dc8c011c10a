/*
 * Carries one InvoiceAdminFeeGroup, from the InvoiceAdminFee model namespace, to save, and
 * [Required] rejects a null mod during validation.
 */
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;
using Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.InvoiceAdminFees;

public class InvoiceAdminFeeGroupSaveParameter
{
    [Required]
    public InvoiceAdminFeeGroup mod { get; set; }
}
