namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for checking if the localhost database is available.
/// </summary>
public class DatabaseToolsIsLocalHostDatabaseAvailableParameter
{
}
