namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving a list of databases.
/// </summary>
public class DatabaseToolsGetDatabasesParameter
{
}
