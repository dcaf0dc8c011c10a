/*
 * Carrier of two integer identifiers, each zero until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingGetOrdersAndPricesForInvoiceParameter
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
}
