namespace Cyritia.Main.Api.Model.Parameters.Web.Filter;

using Cyritia.Main.Model.Web.Filter;

/// <summary>
/// Parameter for fetching a filter setting.
/// </summary>
public class WebFilterGetFilterParameter
{
  /// <summary>
  /// The filter setting object itself serves as the lookup key.
  /// </summary>
  public int OFF_Id { get; set; }
  public WebFilterSetting filterSetting { get; set; }
}
