namespace Cyritia.Main.Api.Model.Parameters.Web.Terminal;

using System;

/// <summary>
/// Parameter for getting the handled weight.
/// </summary>
public class StatisticsGetHandledWeightParameter
{
  /// <summary>
  /// The date range is plain DateTime, so its kind and time zone are not fixed here.
  /// </summary>
  public int OFF_Id { get; set; }
  public int HUB_Id { get; set; }
  public DateTime dateFrom { get; set; }
  public DateTime dateTo { get; set; }
  public int REG_Id { get; set; }
}
