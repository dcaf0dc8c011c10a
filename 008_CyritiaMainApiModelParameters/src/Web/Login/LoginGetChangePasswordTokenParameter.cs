namespace Cyritia.Main.Api.Model.Parameters.Web.Login;

/// <summary>
/// To generate a change password link, you have to pass mail address.
/// </summary>
public class LoginGetChangePasswordTokenParameter
{
  public int OFF_Id { get; set; }
  /// <summary>
  /// CPT_Application ties the token to one application; the email address picks the account.
  /// </summary>
  public string CPT_Application { get; set; }
  public string emailAddress { get; set; }
}
