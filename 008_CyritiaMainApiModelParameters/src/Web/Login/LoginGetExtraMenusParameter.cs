namespace Cyritia.Main.Api.Model.Parameters.Web.Login;

/// <summary>
/// Provides parameter for getting extra menus.
/// </summary>
public class LoginGetExtraMenusParameter
{
  /// <summary>
  /// Extra menus are looked up by IOS_Id within one office.
  /// </summary>
  public int IOS_Id { get; set; }

  public int OFF_Id { get; set; }
}
