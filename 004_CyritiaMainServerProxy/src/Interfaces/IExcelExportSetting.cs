/*
 * Declares named Excel export settings per export type, each with columns that are ordered and set
 * visible or hidden. Most calls return a DataSet, and only DeleteSetting returns a bool.
 */
using Cyritia.Main.Model.Tables;

using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces
{
    public interface IExcelExportSetting
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetSettings(int OFF_Id, EET_ExcelExportType EET_Id);
        DataSet CreateSetting(int OFF_Id, EET_ExcelExportType EES_EET_Id, string EES_Name);
        DataSet ChangeSetting(int OFF_Id, int EES_Id, string EES_Name);
        bool DeleteSetting(int OFF_Id, int EES_Id);
        /// <summary>
        /// EEK_Order and EEK_Visible set one column's position and visibility within setting
        /// EEK_EES_Id.
        /// </summary>
        DataSet SaveColumn(int OFF_Id, int EEK_Id, int EEK_EES_Id, int EEK_EEC_Id, int EEK_Order, bool EEK_Visible);
        DataSet GetColumns(int OFF_Id, EET_ExcelExportType EET_Id, int EES_Id);
        DataSet GetVisibleColumns(int OFF_Id, int EES_Id);
    }
}
