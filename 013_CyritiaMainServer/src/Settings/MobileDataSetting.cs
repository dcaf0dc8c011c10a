/*
 * Lists, saves and deletes MobileDataSetting rows holding a name and a value for one OFF_Id, each
 * operation being a single database call. GetAll maps the first result table through
 * LoadMobileDataSettings.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    public class MobileDataSetting: IMobileDataSetting, IDatabaseAccesssProperty
    {
        #region IDatabaseAccess
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        #endregion

        public MobileDataSetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        #region IMobileDataSetting
        /// <summary>
        /// Carries both a View and an Edit MethodAccess attribute for SetupMobileApp, while Save
        /// and Delete carry only Edit.
        /// </summary>
        [MethodAccess(AOB_AccessObject.SetupMobileApp, ACL_AccessLevel.View)]
        [MethodAccess(AOB_AccessObject.SetupMobileApp, ACL_AccessLevel.Edit)]
        public List<Cyritia.Main.Model.MobileDataSetting> GetAll(int OFF_Id)
        {
            DataSet ds = DatabaseAccess.ExecuteDataSet("k2_mse_get_settings", "OFF_Id", OFF_Id);
            // Returns null instead of an empty list when Util.DataSetNothing(ds) is true.
            if (Util.DataSetNothing(ds)) return null;
            return LoadMobileDataSettings(ds.Tables[0]);
        }

        [MethodAccess(AOB_AccessObject.SetupMobileApp, ACL_AccessLevel.Edit)]
        public int Save(Cyritia.Main.Model.MobileDataSetting model)
        {
            // Returns the converted scalar from k2_mse_save; model.MSE_Id is left as it was, so a
            // caller saving a new entry must use the returned value to learn its id.
            return Util.CheckForNullInteger(DatabaseAccess.ExecuteScalar("k2_mse_save", "OFF_Id", model.OFF_Id, "MSE_Id", model.MSE_Id, "MSE_Name", model.MSE_Name, "MSE_Value", model.MSE_Value));
        }

        [MethodAccess(AOB_AccessObject.SetupMobileApp, ACL_AccessLevel.Edit)]
        public bool Delete(Cyritia.Main.Model.MobileDataSetting model)
        {
            // Only OFF_Id and MSE_Id are sent, so MSE_Name and MSE_Value play no part in a delete;
            // the bool from ExecuteNonQuery is returned as it is.
            return DatabaseAccess.ExecuteNonQuery("k2_mse_delete", "OFF_Id", model.OFF_Id, "MSE_Id", model.MSE_Id);
        }
        #endregion

        #region Helper
        /// <summary>
        /// Same per-row mapping as the other helpers: a fresh model per row filled by Load, in row
        /// order, with an empty table giving an empty list.
        /// </summary>
        private static List<Cyritia.Main.Model.MobileDataSetting> LoadMobileDataSettings(DataTable dt)
        {
            List<Cyritia.Main.Model.MobileDataSetting> list = new List<Cyritia.Main.Model.MobileDataSetting>();
            foreach (DataRow dr in dt.Rows)
            {
                var model = new Cyritia.Main.Model.MobileDataSetting();
                model.Load(dr);
                list.Add(model);
            }
            return list;
        }
        #endregion
    }
}
