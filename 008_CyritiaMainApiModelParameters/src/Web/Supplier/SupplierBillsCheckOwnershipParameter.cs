namespace Cyritia.Main.Api.Model.Parameters.Web.Supplier;

/// <summary>
/// Parameter for checking ownership of SupplierBill.
/// </summary>
public class SupplierBillsCheckOwnershipParameter
{
  /// <summary>
  /// Checks whether bill SBI_Id belongs to supplier SUP_Id before the bill is shown.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SUP_Id { get; set; }
  public int SBI_Id { get; set; }
}
