namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving a list of tables from the database.
/// </summary>
public class DatabaseToolsGetTablesParameter
{
}
