/*
 * Carrier of three integer identifiers, each zero until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingGetSupplierBillParameter
{
    public int OFF_Id { get; set; }
    public int SBI_Id { get; set; }
    public int ASC_Id { get; set; }
}
