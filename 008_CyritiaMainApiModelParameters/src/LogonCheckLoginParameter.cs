namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for checking a login.
/// </summary>
public class LogonCheckLoginParameter
{
  /// <summary>
  /// remoteAccess tells the check whether the sign-in comes from remote access.
  /// </summary>
  public int OFF_Id { get; set; }
  public string USR_UserId { get; set; }
  public string password { get; set; }
  public bool remoteAccess { get; set; }
}
