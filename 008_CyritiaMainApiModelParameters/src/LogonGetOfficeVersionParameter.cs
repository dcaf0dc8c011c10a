namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Parameter class for getting the office version based on the office identifier.
/// </summary>
public class LogonGetOfficeVersionParameter
{
  /// <summary>
  /// Only the office id is needed to fetch its version.
  /// </summary>
  public int OFF_Id { get; set; }
}
