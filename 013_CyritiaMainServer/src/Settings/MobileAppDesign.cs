/*
 * Lists and saves DesignShipmentSetting rows for one OFF_Id through the injected IDatabaseAccess.
 * GetAll maps the first result table with LoadDesignShipmentSettings, and Save sends one model's
 * fields and returns the resulting id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server;
using Cyritia.Main.Server.Interfaces.Settings;

using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings
{
    public class MobileAppDesign : IMobileAppDesign, IDatabaseAccesssProperty
    {
        #region IDatabaseAccess
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        #endregion

        #region Constructor
        public MobileAppDesign(IDatabaseAccess databaseAccess)
        {

            _databaseAccess = databaseAccess;
        }
        #endregion

        #region GetAll
        [MethodAccess(AOB_AccessObject.SetupMobileApp, ACL_AccessLevel.View)]
        public List<DesignShipmentSetting> GetAll(int OFF_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_dss_get_settings", "OFF_Id", OFF_Id);
            // Null, not an empty list, comes back when Util.DataSetNothing(ds) is true; otherwise
            // every row of the first table is mapped.
            if (Util.DataSetNothing(ds)) return null;
            return LoadDesignShipmentSettings(ds.Tables[0]);
        }
        #endregion GetAll

        #region Save
        [MethodAccess(AOB_AccessObject.SetupMobileApp, ACL_AccessLevel.Edit)]
        public int Save(DesignShipmentSetting model)
        {
            // The scalar goes through Util.CheckForNullInteger instead of the direct int cast used
            // in InternetOrderSetting.Save. The converted value is returned to the caller, and
            // model.DSS_Id itself is not updated.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_dss_save", "OFF_Id", model.OFF_Id, "DSS_Id", model.DSS_Id, "DSS_DSP_Id", model.DSS_DSP_Id, "DSS_Show", model.DSS_Show, "DSS_MDT_Id", model.DSS_MDT_Id));
        }
        #endregion Save

        #region Helper
        /// <summary>
        /// One new model per row, filled by Load and kept in row order; an empty table gives an
        /// empty list.
        /// </summary>
        private static List<DesignShipmentSetting> LoadDesignShipmentSettings(DataTable dt)
        {
            List<DesignShipmentSetting> list = new List<DesignShipmentSetting>();
            foreach (DataRow dr in dt.Rows)
            {
                var model = new DesignShipmentSetting();
                model.Load(dr);
                list.Add(model);
            }
            return list;
        }
        #endregion
    }
}
