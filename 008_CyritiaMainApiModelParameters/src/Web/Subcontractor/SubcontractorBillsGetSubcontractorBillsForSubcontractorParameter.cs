namespace Cyritia.Main.Api.Model.Parameters.Web.Subcontractor;

/// <summary>
/// Parameter for getting SubcontractorBills for Subcontractor.
/// </summary>
public class SubcontractorBillsGetSubcontractorBillsForSubcontractorParameter
{
  /// <summary>
  /// Lists bills for one subcontractor within the given office, selected by SCO_Id.
  /// </summary>
  public int OFF_Id { get; set; }
  public int SCO_Id { get; set; }
}
