namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Provides parameter for retrieving data from a terminology table.
/// </summary>
public class CheckTerminologyGetTableDataParameter
{
  /// <summary>
  /// Holds a table name as a plain string; nothing here limits which tables may be named.
  /// </summary>
  public string tablename { get; set; }
}
