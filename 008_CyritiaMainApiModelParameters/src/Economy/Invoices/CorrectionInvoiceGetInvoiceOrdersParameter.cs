/*
 * Holds OFF_Id and INH_Id plus a SpecificOrders flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class CorrectionInvoiceGetInvoiceOrdersParameter
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
    public bool SpecificOrders { get; set; }
}
