namespace Cyritia.Main.Api.Model.Parameters.Web.Login;

/// <summary>
/// To fetch salt, you have to pass an application and mail address.
/// </summary>
public class LoginFetchSaltParameter
{
  /// <summary>
  /// The salt is looked up by application and email address.
  /// </summary>
  public int OFF_Id { get; set; }
  public string Application { get; set; }
  public string EmailAddress { get; set; }
}
