namespace Cyritia.Main.Api.Model.Parameters;

using Cyritia.Main.Model;

/// <summary>
/// Provides parameter for saving a routing log model.
/// </summary>
public class RoutingLogSaveParameter
{
  /// <summary>
  /// Carries the whole routing log model instead of single fields.
  /// </summary>
  public RoutingLog model { get; set; }
}
