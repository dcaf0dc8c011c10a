/*
 * Data holder with three int identifiers, OFF_Id, INH_Id and USR_Id, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class AutomaticPaymentPayWithOriginalInvoiceParameter
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
    public int USR_Id { get; set; }
}
