/*
 * Holds OFF_Id, INH_Id and a SpecificOrders flag, the same shape as the invoice-orders holder.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class CorrectionInvoiceGetInvoiceRowsParameter
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
    public bool SpecificOrders { get; set; }
}
