namespace Cyritia.Main.Api.Model.Parameters.Web.Supplier;

/// <summary>
/// Parameter for getting SupplierBillsReports for Supplier.
/// </summary>
public class SupplierBillsGetSupplierBillReportsParameter
{
  /// <summary>
  /// Reports are listed per supplier within the given office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SUP_Id { get; set; }
}
