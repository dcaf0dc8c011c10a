namespace Cyritia.Main.Api.Model.Parameters.Web.Login;

/// <summary>
/// Provides parameter for checking login.
/// </summary>
public class LoginCheckLoginParameter
{
  public int OFF_Id { get; set; }
  /// <summary>
  /// Application says which web portal the login is for.
  /// </summary>
  public string Application { get; set; }
  public string UserName { get; set; }
  public string Password { get; set; }
}
