namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for validating a database connection.
/// </summary>
public class DatabaseToolsValidateDatabaseConnectionParameter
{
}
