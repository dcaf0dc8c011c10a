namespace Cyritia.Main.Api.Model.Parameters.Web.Subcontractor;

/// <summary>
/// Parameter for getting SubcontractorBill.
/// </summary>
public class SubcontractorBillsGetSubcontractorBillParameter
{
  /// <summary>
  /// A single bill is fetched by SBI_Id without a subcontractor id.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SBI_Id { get; set; }
}
