/*
 * Manages named Excel export settings for each export type, together with their columns. Most
 * calls return a DataSet, and only the delete returns a bool.
 */
using System.Data;

using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Interfaces;

public interface IExcelExportSetting
{
    DataSet GetSettings(int OFF_Id, EET_ExcelExportType EET_Id);
    DataSet CreateSetting(int OFF_Id, EET_ExcelExportType EES_EET_Id, string EES_Name);
    DataSet ChangeSetting(int OFF_Id, int EES_Id, string EES_Name);
    bool DeleteSetting(int OFF_Id, int EES_Id);

    /// <summary>
    /// Saves one column entry. It links setting EEK_EES_Id to column EEK_EEC_Id, with an order and
    /// a visibility flag.
    /// </summary>
    DataSet SaveColumn(int OFF_Id, int EEK_Id, int EEK_EES_Id, int EEK_EEC_Id, int EEK_Order, bool EEK_Visible);
    DataSet GetColumns(int OFF_Id, EET_ExcelExportType EET_Id, int EES_Id);
    DataSet GetVisibleColumns(int OFF_Id, int EES_Id);
}
