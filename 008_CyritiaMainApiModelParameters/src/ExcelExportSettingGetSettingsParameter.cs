namespace Cyritia.Main.Api.Model.Parameters;

using Cyritia.Main.Model.Tables;

/// <summary>
/// Fetches the ExcelExport settings for a given office and export type.
/// </summary>
public class ExcelExportSettingGetSettingsParameter
{
  /// <summary>
  /// Export type is an enum, so unknown numbers still deserialize as values.
  /// </summary>
  public int OFF_Id { get; set; }
  public EET_ExcelExportType EET_Id { get; set; }
}
