/*
 * Plain carrier of four integer identifiers, and each one stays at zero when it is not set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Accounting;

public class AccountingCreatorCreateSupplierBillAccountingParameter
{
    public int OFF_Id { get; set; }
    public int SBI_Id { get; set; }
    public int ASC_Id { get; set; }
    public int USR_Id { get; set; }
}
