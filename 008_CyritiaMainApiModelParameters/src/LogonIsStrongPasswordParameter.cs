namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Parameter class for checking if a password is strong.
/// </summary>
public class LogonIsStrongPasswordParameter
{
  /// <summary>
  /// Carries the password in plain text for the strength check.
  /// </summary>
  public string password { get; set; }
}
