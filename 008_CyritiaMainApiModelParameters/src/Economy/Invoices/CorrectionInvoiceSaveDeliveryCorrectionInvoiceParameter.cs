/*
 * Holds OFF_Id and DEL_Id as settable ints with no behaviour.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class CorrectionInvoiceSaveDeliveryCorrectionInvoiceParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
}
