/*
 * Carries one InvoiceExport to save, and [Required] rejects a null mod.
 */
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;


public class InvoiceExportSaveParameter
{
    [Required]
    public InvoiceExport mod { get; set; }
}
