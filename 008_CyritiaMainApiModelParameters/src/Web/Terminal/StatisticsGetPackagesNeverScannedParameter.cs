namespace Cyritia.Main.Api.Model.Parameters.Web.Terminal;

using static Cyritia.Main.Model.Web.Terminal.Statistics;

/// <summary>
/// Parameter for getting packages never scanned.
/// </summary>
public class StatisticsGetPackagesNeverScannedParameter
{
  /// <summary>
  /// The direction enum selects which scanning side is counted.
  /// </summary>
  public int OFF_Id { get; set; }
  public int HUB_Id { get; set; }
  public ScanningDirection direction { get; set; }
}
