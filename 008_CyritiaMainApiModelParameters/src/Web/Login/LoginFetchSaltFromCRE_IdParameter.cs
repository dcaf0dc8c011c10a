namespace Cyritia.Main.Api.Model.Parameters.Web.Login;

/// <summary>
/// Parameter for fetching salt from contact.
/// </summary>
public class LoginFetchSaltFromCRE_IdParameter
{
  /// <summary>
  /// The salt is looked up by the contact id CRE_Id.
  /// </summary>
  public int OFF_Id { get; set; }
  public int CRE_Id { get; set; }
}
