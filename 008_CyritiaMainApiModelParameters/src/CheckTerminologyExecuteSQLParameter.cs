namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for executing an SQL query.
/// </summary>
public class CheckTerminologyExecuteSQLParameter
{
  /// <summary>
  /// Carries raw SQL text as given; this type places no limit on it.
  /// </summary>
  public string sql { get; set; }
}
