namespace Cyritia.Main.Api.Model.Parameters.Web.Supplier;

/// <summary>
/// Parameter for getting SupplierBill.
/// </summary>
public class SupplierBillsGetSupplierBillParameter
{
  /// <summary>
  /// A single bill is fetched by SBI_Id without a supplier id.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SBI_Id { get; set; }
}
