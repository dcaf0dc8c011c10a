namespace Cyritia.Main.Api.Model.Parameters;

using Cyritia.Main.Model.Tables;

/// <summary>
/// Creates a new ExcelExport setting.
/// </summary>
public class ExcelExportSettingCreateSettingParameter
{
  /// <summary>
  /// The export type field is named EES_EET_Id here but EET_Id in the fetch request.
  /// </summary>
  public int OFF_Id { get; set; }
  public EET_ExcelExportType EES_EET_Id { get; set; }
  public string EES_Name { get; set; }
}
