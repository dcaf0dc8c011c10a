namespace Cyritia.Main.Api.Model.Parameters.Web.Terminal;

using static Cyritia.Main.Model.Web.Terminal.Statistics;

/// <summary>
/// Parameter for getting needed packages.
/// </summary>
public class StatisticsGetNeededPackagesParameter
{
  /// <summary>
  /// Same office, hub and direction inputs as the never scanned request.
  /// </summary>
  public int OFF_Id { get; set; }
  public int HUB_Id { get; set; }
  public ScanningDirection direction { get; set; }
}
