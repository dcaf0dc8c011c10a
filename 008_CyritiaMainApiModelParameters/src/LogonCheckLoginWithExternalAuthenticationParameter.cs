namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for checking a login using external authentication.
/// </summary>
public class LogonCheckLoginWithExternalAuthenticationParameter
{
  /// <summary>
  /// No password is carried; WSE_Comment travels with the user id instead.
  /// </summary>
  public int OFF_Id { get; set; }
  public string USR_UserId { get; set; }
  public string WSE_Comment { get; set; }
}
