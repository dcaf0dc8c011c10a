namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for dropping the CyritiaLocal database.
/// </summary>
public class DatabaseToolsDropCyritiaLocalDatabaseParameter
{
  /// <summary>
  /// Carries the database name to drop as a plain string.
  /// </summary>
  public string dbName { get; set; }
}
