/*
 * Carries the office id, CPT_Application and the Guid token to be validated.
 */
namespace Cyritia.Main.Api.Model.Parameters.Web.Login;

using System;

/// <summary>
/// Validates guid.
/// </summary>
public class LoginValidatePasswordTokenParameter
{
  public int OFF_Id { get; set; }
  public string CPT_Application { get; set; }
  public Guid guid { get; set; }
}
