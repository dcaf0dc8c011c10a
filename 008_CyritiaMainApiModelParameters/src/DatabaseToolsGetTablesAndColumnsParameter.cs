namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving tables and their columns from the database.
/// </summary>
public class DatabaseToolsGetTablesAndColumnsParameter
{
}
