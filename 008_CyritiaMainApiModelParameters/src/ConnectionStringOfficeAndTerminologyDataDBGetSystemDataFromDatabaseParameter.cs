namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving system data from the database.
/// </summary>
public class ConnectionStringOfficeAndTerminologyDataDBGetSystemDataFromDatabaseParameter
{
  /// <summary>
  /// Identifies the calling computer and install path for the system data lookup.
  /// </summary>
  public string BPI_ComputerName { get; set; }
  public string BPI_Path { get; set; }
}
