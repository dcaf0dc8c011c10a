/*
 * Forwards requests about saved Excel export settings and their column layouts to k2_ees_* stored
 * procedures, one procedure per method. Each method passes its arguments as name and value pairs
 * and returns the procedure's DataSet or the helper's boolean result unchanged. This layer does no
 * validation and no error handling. A setting is identified by EES_Id and belongs to an export
 * type EET_Id, and its columns are read or saved through the same DataSet-returning pattern.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server
{
    public class ExcelExportSetting : IExcelExportSetting, IDatabaseAccesssProperty
    {
        #region Access
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public ExcelExportSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #endregion

        /// <summary>
        /// Lists the settings stored for one export type, with the enum sent as its integer value.
        /// </summary>
        [MethodAccess(AOB_AccessObject.ExcelExportSetting, ACL_AccessLevel.Read)]
        public DataSet GetSettings(int OFF_Id, EET_ExcelExportType EET_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ees_get_settings",
                "OFF_Id", OFF_Id,
                "EET_Id", (int)EET_Id);
        }

        [MethodAccess(AOB_AccessObject.ExcelExportSetting, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AnyReport_Output, ACL_AccessLevel.Read)]
        public DataSet CreateSetting(int OFF_Id, EET_ExcelExportType EES_EET_Id, string EES_Name)
        {
            return _databaseAccess.ExecuteDataSet("k2_ees_create_setting",
                "OFF_Id", OFF_Id,
                "EES_EET_Id", EES_EET_Id,
                "EES_Name", EES_Name);
        }

        [MethodAccess(AOB_AccessObject.AnyReport_Output, ACL_AccessLevel.Read)]
        public DataSet ChangeSetting(int OFF_Id, int EES_Id, string EES_Name)
        {
            return _databaseAccess.ExecuteDataSet("k2_ees_rename",
                "OFF_Id", OFF_Id,
                "EES_Id", EES_Id,
                "EES_Name", EES_Name);
        }

        [MethodAccess(AOB_AccessObject.ExcelExportSetting, ACL_AccessLevel.Delete)]
        public bool DeleteSetting(int OFF_Id, int EES_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ees_delete",
                "OFF_Id", OFF_Id,
                "EES_Id", EES_Id);
        }

        [MethodAccess(AOB_AccessObject.ExcelExportSetting, ACL_AccessLevel.Update)]
        public DataSet SaveColumn(int OFF_Id, int EEK_Id, int EEK_EES_Id, int EEK_EEC_Id,
            int EEK_Order, bool EEK_Visible)
        {
            return _databaseAccess.ExecuteDataSet("k2_ees_save_column",
                "OFF_Id", OFF_Id,
                "EEK_Id", EEK_Id,
                "EEK_EES_Id", EEK_EES_Id,
                "EEK_EEC_Id", EEK_EEC_Id,
                "EEK_Order", EEK_Order,
                "EEK_Visible", EEK_Visible);
        }

        [MethodAccess(AOB_AccessObject.ExcelExportSetting, ACL_AccessLevel.Read)]
        public DataSet GetColumns(int OFF_Id, EET_ExcelExportType EET_Id, int EES_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ees_get_columns",
                "OFF_Id", OFF_Id,
                "EET_Id", (int)EET_Id,
                "EES_Id", EES_Id
                );
        }

        [MethodAccess(AOB_AccessObject.AnyReport_Output, ACL_AccessLevel.Read)]
        public DataSet GetVisibleColumns(int OFF_Id, int EES_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ees_get_visible_columns",
                "OFF_Id", OFF_Id,
                "EES_Id", EES_Id
                );
        }
    }
}
