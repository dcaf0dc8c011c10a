using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using System.Data;

namespace Cyritia.Main.Server.Dispatching
{
    /// <summary>
    /// Settings
    /// </summary>
    public class Settings(IDatabaseAccess databaseAccess) : ISettings, IDatabaseAccesssProperty
    {
        // Properties
        #region IDatabaseAccesssProperty
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return this._databaseAccess; } }
        #endregion

        //Methods

        /// <summary>
        /// Returns the user dock settings
        /// </summary>
        /// <param name="OFF_Id">The official</param>
        /// <param name="USR_Id">The user</param>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Execute)]
        public DataSet GetDockSettings(int OFF_Id, int USR_Id)
        {
            // The raw DataSet is returned as the procedure produced it, and both OFF_Id and USR_Id
            // are passed unchanged.
            return this._databaseAccess.ExecuteDataSet("k2_sw_usr_get_dock_settings",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id);
        }

        /// <summary>
        /// Save the user dock settings
        /// </summary>
        /// <param name="OFF_Id">The official</param>
        /// <param name="USR_Id">The user</param>
        /// <param name="USD_Setting">A json formatted setting collection names and usages</param>
        /// <param name="USD_Object">The settings collection as a binary object</param>
        /// <param name="USD_AvalonDock">The AvalonDock settings</param>
        /// <param name="USD_TelerikDock">The TelerikDock settings</param>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.Execute)]
        public bool SaveDockSettings(int OFF_Id, int USR_Id, string USD_Setting, object USD_Object, string USD_AvalonDock, string USD_TelerikDock)
        {
            // The three text settings carry a "=Text" suffix and the binary object carries
            // "=Image" in the parameter name, and IDatabaseAccess interprets these suffixes. Keep
            // each suffix matched to its value's kind when adding or renaming parameters. The
            // binary object is passed as an untyped object, so its form is up to the caller.
            return this._databaseAccess.ExecuteNonQuery("k2_sw_usr_save_dock_settings",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id,
                "USD_Setting=Text", USD_Setting,
                "USD_Object=Image", USD_Object,
                "USD_AvalonDock=Text", USD_AvalonDock,
                "USD_TelerikDock=Text", USD_TelerikDock);
        }

        /// <summary>
        /// Delete the user dock settings
        /// </summary>
        /// <param name="OFF_Id">The official</param>
        /// <param name="USR_Id">The user</param>
        [MethodAccess(AOB_AccessObject.DockSettings, ACL_AccessLevel.Execute)]
        public bool DeleteDockSettings(int OFF_Id, int USR_Id)
        {
            // This is gated by the DockSettings access object, unlike the read and save methods
            // above, which are gated by Dispatch. A caller who can save a layout may therefore
            // still be refused a delete.
            return this._databaseAccess.ExecuteNonQuery("k2_sw_usr_delete_dock_settings",
                "OFF_Id", OFF_Id,
                "USR_Id", USR_Id);
        }
    }
}
