namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Represents parameters for getting controls for a form in a specific office.
/// </summary>
public class FormFlowGetControlsParameter
{
  /// <summary>
  /// Controls are looked up by FOS_Id within one office.
  /// </summary>
  public int OFF_Id { get; set; }
  public int FOS_Id { get; set; }
}
