/*
 * Carrier of two integer identifiers, each zero until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingGetOrdersAndPricesForSupplierBillParameter
{
    public int OFF_Id { get; set; }
    public int SBI_Id { get; set; }
}
