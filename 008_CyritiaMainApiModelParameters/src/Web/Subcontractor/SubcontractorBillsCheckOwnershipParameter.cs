namespace Cyritia.Main.Api.Model.Parameters.Web.Subcontractor;

/// <summary>
/// Parameter for checking ownership of SubcontractorBill.
/// </summary>
public class SubcontractorBillsCheckOwnershipParameter
{
  /// <summary>
  /// Checks whether bill SBI_Id belongs to subcontractor SCO_Id before the bill is shown.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SCO_Id { get; set; }
  public int SBI_Id { get; set; }
}
