namespace Cyritia.Main.Api.Model.Parameters.Web.Subcontractor;

/// <summary>
/// Parameter for getting SubcontractorBillsReports for Subcontractor.
/// </summary>
public class SubcontractorBillsGetSubcontractorBillReportsParameter
{
  /// <summary>
  /// Bill reports are listed per subcontractor within the given office, using SCO_Id.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SCO_Id { get; set; }
}
