namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving system update data from the database.
/// </summary>
public class ConnectionStringOfficeAndTerminologyDataDBGetSystemUpdateDataFromDatabaseParameter
{
}
