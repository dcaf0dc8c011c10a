namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for creating an SQL database.
/// </summary>
public class DatabaseToolsCreateDatabaseParameter
{
  /// <summary>
  /// Name and collation are plain strings; empty collation handling is left to the receiver.
  /// </summary>
  public string databaseName { get; set; }
  public string collation { get; set; }
}
