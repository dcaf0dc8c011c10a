namespace Cyritia.Main.Api.Model.Parameters.Web.Supplier;

/// <summary>
/// Parameter for getting SupplierBills for Supplier.
/// </summary>
public class SupplierBillsGetSupplierBillsForSupplierParameter
{
  /// <summary>
  /// Lists bills for one supplier within the given office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SUP_Id { get; set; }
}
