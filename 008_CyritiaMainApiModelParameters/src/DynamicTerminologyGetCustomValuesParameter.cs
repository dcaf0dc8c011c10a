namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for fetching values of the custom dynamic terminology.
/// </summary>
public class DynamicTerminologyGetCustomValuesParameter
{
  /// <summary>
  /// Both ids are ints and default to zero when not sent.
  /// </summary>
  public int OFF_Id { get; set; }
  public int DTT_Id { get; set; }
}
