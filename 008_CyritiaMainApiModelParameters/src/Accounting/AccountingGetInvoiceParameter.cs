/*
 * Carrier of three integer identifiers, each zero until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingGetInvoiceParameter
{
    public int OFF_Id { get; set; }
    public int INH_Id { get; set; }
    public int ASC_Id { get; set; }
}
