namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for checking if the database contains any tables.
/// </summary>
public class DatabaseToolsContainsTablesParameter
{
}
