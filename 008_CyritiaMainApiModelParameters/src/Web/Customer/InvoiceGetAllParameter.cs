/*
 * Carries the OFF_Id and CUS_Id pair for listing invoices.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Customer;

public class InvoiceGetAllParameter
{
    public int OFF_Id { get; set; }
    public int CUS_Id { get; set; }
}
