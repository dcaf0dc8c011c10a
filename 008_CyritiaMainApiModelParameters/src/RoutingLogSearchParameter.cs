namespace Cyritia.Main.Api.Model.Parameters;

using System;

/// <summary>
/// Parameter class for searching routing logs.
/// </summary>
public class RoutingLogSearchParameter
{
  /// <summary>
  /// The nullable bools allow leaving ROL_Manual and ROL_IsMulti unset, while the int ids always
  /// carry a value, zero when not sent.
  /// </summary>
  public int OFF_Id { get; set; }
  public int VHC_Id { get; set; }
  public int EMP_Id { get; set; }
  public bool? ROL_Manual { get; set; }
  public bool? ROL_IsMulti { get; set; }
  public DateTime from { get; set; }
  public DateTime to { get; set; }
}
