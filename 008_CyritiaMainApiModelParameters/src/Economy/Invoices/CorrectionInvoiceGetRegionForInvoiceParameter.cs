/*
 * Holds OFF_Id and INH_Id as settable ints, nothing more.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class CorrectionInvoiceGetRegionForInvoiceParameter
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
}
