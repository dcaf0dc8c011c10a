/*
 * Holds only an int OFF_Id and has no other members.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class CorrectionInvoiceGetInvoicesWithCorrectionsParameter
{
    public int OFF_Id { get; set; }
}
