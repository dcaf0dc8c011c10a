namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving column sizes for a specific table.
/// </summary>
public class DatabaseToolsGetTableColumnSizesParameter
{
  /// <summary>
  /// Column sizes are requested for one table, named by string.
  /// </summary>
  public string tableName { get; set; }
}
