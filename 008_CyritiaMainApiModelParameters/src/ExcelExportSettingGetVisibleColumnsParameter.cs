namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Fetches the visible ExcelExport columns for a given office and export setting.
/// </summary>
public class ExcelExportSettingGetVisibleColumnsParameter
{
  /// <summary>
  /// Only the office and setting id are needed for visible columns.
  /// </summary>
  public int OFF_Id { get; set; }
  public int EES_Id { get; set; }
}
