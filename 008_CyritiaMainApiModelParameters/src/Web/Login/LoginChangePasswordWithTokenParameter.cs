namespace Cyritia.Main.Api.Model.Parameters.Web.Login;

using System;

/// <summary>
/// The password gets changed when you pass the Guid and new password.
/// </summary>
public class LoginChangePasswordWithTokenParameter
{
  /// <summary>
  /// The guid token and the new password travel together in one request.
  /// </summary>
  public int OFF_Id { get; set; }
  public string CPT_Application { get; set; }
  public Guid guid { get; set; }
  public string newPassword { get; set; }
}
