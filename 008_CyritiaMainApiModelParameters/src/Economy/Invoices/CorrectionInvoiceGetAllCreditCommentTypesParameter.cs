/*
 * Data holder with a single int OFF_Id, zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class CorrectionInvoiceGetAllCreditCommentTypesParameter
{
    public int OFF_Id { get; set; }
}
