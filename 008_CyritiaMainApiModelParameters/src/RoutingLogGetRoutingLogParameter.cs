namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving a routing log by ROL_Id.
/// </summary>
public class RoutingLogGetRoutingLogParameter
{
  /// <summary>
  /// Office and ROL_Id together select one routing log.
  /// </summary>
  public int OFF_Id { get; set; }
  public int ROL_Id { get; set; }
}
