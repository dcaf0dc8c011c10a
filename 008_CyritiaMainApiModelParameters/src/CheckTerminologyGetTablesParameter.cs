namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving the list of terminology tables.
/// </summary>
public class CheckTerminologyGetTablesParameter
{
}
