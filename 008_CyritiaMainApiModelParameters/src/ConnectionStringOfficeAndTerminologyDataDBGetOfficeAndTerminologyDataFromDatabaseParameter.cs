namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving office and terminology data.
/// </summary>
public class ConnectionStringOfficeAndTerminologyDataDBGetOfficeAndTerminologyDataFromDatabaseParameter
{
  /// <summary>
  /// Same computer and path pair as the system data request, used for office data.
  /// </summary>
  public string BPI_ComputerName { get; set; }
  public string BPI_Path { get; set; }
}
