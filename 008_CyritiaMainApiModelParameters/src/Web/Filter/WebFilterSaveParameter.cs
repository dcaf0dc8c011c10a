namespace Cyritia.Main.Api.Model.Parameters.Web.Filter;

using Cyritia.Main.Model.Web.Filter;

/// <summary>
/// Parameter for saving a filter setting.
/// </summary>
public class WebFilterSaveParameter
{
  /// <summary>
  /// The whole filter setting is sent to be saved.
  /// </summary>
  public int OFF_Id { get; set; }
  public WebFilterSetting filterSetting { get; set; }
}
