/*
 * Loads one user's dock layout for an office as soon as it is constructed, and writes it back
 * through Save. The constructor asks the settings source for that office and user; an empty result
 * leaves the three layout values null, and otherwise only the first row of the first table is
 * read. Save passes the current values together with the same ids, so callers change the
 * properties and then call Save.
 */
using System;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2
{
    public class UserStateWindowDockSetting
    {
        protected readonly ISettings _settingsDataSource;
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public object USD_Object { get; set; }
        public string USD_AvalonDock { get; set; }
        public string USD_TelerikDock { get; set; }

        public UserStateWindowDockSetting(ISettings settingsDataSource, int OFF_Id, int USR_Id)
        {
            _settingsDataSource = settingsDataSource;
            this.OFF_Id = OFF_Id;
            this.USR_Id = USR_Id;

            // The database read happens inside the constructor, so every new instance triggers a
            // query.
            DataSet dockSettings = _settingsDataSource.GetDockSettings(OFF_Id, USR_Id);
            if (Util.DataSetEmpty(dockSettings))
            {
                return;
            }

            System.Data.DataRow row = dockSettings.Tables[0].Rows[0];
            USD_Object = row["USD_Object"];
            // DBNull is mapped to null so that callers only need to test for null.
            if (USD_Object == DBNull.Value)
            {
                USD_Object = null;
            }
            USD_AvalonDock = Util.CheckForNullableString(row["USD_AvalonDock"]);
            USD_TelerikDock = Util.CheckForNullableString(row["USD_TelerikDock"]);
        }


        /// <summary>
        /// The attribute declares write access on DSC_DockSettings for this method; the ids saved
        /// are the ones given to the constructor, unless they were reassigned through the public
        /// setters.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DSC_DockSettings, ACL_AccessLevel.Write)]
        public void Save()
        {
            // The third argument is always an empty string.
            _settingsDataSource.SaveDockSettings(OFF_Id, USR_Id, "", USD_Object, USD_AvalonDock, USD_TelerikDock);
        }
    }
}
