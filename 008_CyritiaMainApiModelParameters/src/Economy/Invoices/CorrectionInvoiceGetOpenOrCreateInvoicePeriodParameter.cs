/*
 * Data holder with three int identifiers and a date range built from NodaTime LocalDate values.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
using NodaTime;
public class CorrectionInvoiceGetOpenOrCreateInvoicePeriodParameter
{
    public int OFF_Id { get; set; }
    public int REG_Id { get; set; }
    public int USR_Id { get; set; }
    /// <summary>
    /// Nullable, unlike INP_InvoiceUntilDate, so the start date can be left out while the until
    /// date always carries a value.
    /// </summary>
    public LocalDate? INP_InvoiceFromDate { get; set; }
    public LocalDate INP_InvoiceUntilDate { get; set; }
}
