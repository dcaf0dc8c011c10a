namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Changes an existing ExcelExport setting.
/// </summary>
public class ExcelExportSettingChangeSettingParameter
{
  /// <summary>
  /// Settings are changed by EES_Id; only the name is carried as changeable.
  /// </summary>
  public int OFF_Id { get; set; }
  public int EES_Id { get; set; }
  public string EES_Name { get; set; }
}
