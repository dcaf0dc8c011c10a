/*
 * Data holder pairing the int values OFF_Id and INH_Id, nothing else.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class CorrectionInvoiceGetAllDeliveriesParameter
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
}
