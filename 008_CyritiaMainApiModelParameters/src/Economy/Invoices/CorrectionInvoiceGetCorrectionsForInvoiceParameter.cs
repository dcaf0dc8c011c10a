/*
 * Holds OFF_Id and INH_Id as publicly settable ints and nothing else.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class CorrectionInvoiceGetCorrectionsForInvoiceParameter
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
}
