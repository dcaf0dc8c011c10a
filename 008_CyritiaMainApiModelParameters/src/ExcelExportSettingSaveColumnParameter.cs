/*
 * Carries one export column entry to save: the office, the entry and its related ids, its order
 * and a visibility flag.
 */
namespace Cyritia.Main.Api.Model.Parameters;

/// <summary>
/// Saves an ExcelExport column setting.
/// </summary>
public class ExcelExportSettingSaveColumnParameter
{
  public int OFF_Id { get; set; }
  public int EEK_Id { get; set; }
  public int EEK_EES_Id { get; set; }
  public int EEK_EEC_Id { get; set; }
  public int EEK_Order { get; set; }
  public bool EEK_Visible { get; set; }
}
