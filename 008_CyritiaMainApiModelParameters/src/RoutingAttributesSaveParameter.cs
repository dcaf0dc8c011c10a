namespace Cyritia.Main.Api.Model.Parameters;

using System.Collections.Generic;
using Cyritia.Main.Model;

/// <summary>
/// Provides parameter for saving a routing attributes model.
/// </summary>
public class RoutingAttributesSaveParameter
{
  /// <summary>
  /// A list, so several routing attributes are saved in one call; it may be null or empty.
  /// </summary>
  public List<RoutingAttribute> models { get; set; }
}
