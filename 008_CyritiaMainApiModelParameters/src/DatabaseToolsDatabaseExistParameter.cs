namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for checking if a database exists.
/// </summary>
public class DatabaseToolsDatabaseExistParameter
{
  /// <summary>
  /// The database is named by a plain string, not by id.
  /// </summary>
  public string dbName { get; set; }
}
