namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Deletes an ExcelExport setting.
/// </summary>
public class ExcelExportSettingDeleteSettingParameter
{
  /// <summary>
  /// Office and setting id together name the setting to delete.
  /// </summary>
  public int OFF_Id { get; set; }
  public int EES_Id { get; set; }
}
