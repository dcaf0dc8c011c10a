namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving a stored procedure's source code.
/// </summary>
public class CheckTerminologyGetStoredProcedureParameter
{
  /// <summary>
  /// The stored procedure is named by a plain string with no schema field.
  /// </summary>
  public string name { get; set; }
}
