namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Parameter class for performing database maintenance for a specific office.
/// </summary>
public class LogonPerformDBMaintenanceParameter
{
  /// <summary>
  /// Maintenance is requested per office, given by OFF_Id.
  /// </summary>
  public int OFF_Id { get; set; }
}
