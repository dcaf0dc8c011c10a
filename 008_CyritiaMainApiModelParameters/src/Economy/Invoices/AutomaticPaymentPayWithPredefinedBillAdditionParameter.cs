/*
 * Data holder with four int identifiers and a PBA_Descr string, which stays null unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.Invoices;
public class AutomaticPaymentPayWithPredefinedBillAdditionParameter
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
    public int USR_Id { get; set; }
    public int ASC_Id { get; set; }
    public string PBA_Descr { get; set; }
}
