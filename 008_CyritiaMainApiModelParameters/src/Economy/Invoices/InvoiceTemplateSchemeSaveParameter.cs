/*
 * Carries one InvoiceTemplateScheme to save, and [Required] makes validation fail when mod is
 * null.
 */
using System.ComponentModel.DataAnnotations;
using Cyritia.Main.Api.Model.DataAnnotations;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;

public class InvoiceTemplateSchemeSaveParameter
{
    [Required]
    public InvoiceTemplateScheme mod { get; set; }


}
