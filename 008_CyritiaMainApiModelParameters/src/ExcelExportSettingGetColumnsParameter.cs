namespace Cyritia.Main.Api.Model.Parameters;

using Cyritia.Main.Model.Tables;

/// <summary>
/// Fetches the ExcelExport columns (and columns not already in use) for a given office, export type, and setting.
/// </summary>
public class ExcelExportSettingGetColumnsParameter
{
  /// <summary>
  /// Needs export type and setting together, since the result also lists columns that setting has
  /// not used yet.
  /// </summary>
  public int OFF_Id { get; set; }
  public EET_ExcelExportType EET_Id { get; set; }
  public int EES_Id { get; set; }
}
