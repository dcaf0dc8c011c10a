/*
 * Handles editor data operations for economic units of one office. Every method except GetNew
 * passes its arguments as name/value pairs to one k2_eu1_ database call through the injected
 * IDatabaseAccess. List reads become Model.EconomicUnit objects through LoadAsSearchResult, and
 * single reads go through Load. Writes return the ExecuteNonQuery flag or a scalar. The database
 * access object set at construction is the only state.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy.EconomicUnit;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Economy.EconomicUnit
{
    /// <summary>
    /// Every operation takes OFF_Id and the instance holds nothing but the injected database
    /// access, so one instance can serve calls for any office.
    /// </summary>
    public class EconomicUnit1 : IEditorDataAccess, IEconomicUnit, IEconomicUnit1, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get { return _databaseAccess;}
        }
        public EconomicUnit1(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #region IEconomicUnit

        /// <summary>
        /// Builds an unsaved model in memory with only OFF_Id set, without touching the database.
        /// </summary>
        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.ACL_List)]
        public Model.EconomicUnit GetNew(int OFF_Id)
        {
            Model.EconomicUnit economicUnit = new Model.EconomicUnit()
            {
                OFF_Id = OFF_Id
            };
            return economicUnit;
        }
        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.Update)]
        public List<Model.EconomicUnit> SetDefault(int OFF_Id, int EUx_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_eu1_set_default", "OFF_Id", OFF_Id, "EUx_Id", EUx_Id);
            return new List<Model.EconomicUnit>();
        }
        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_eu1_set_active", "OFF_Id", OFF_Id, "EUx_Id", EUx_Id, "EUx_Active", EUx_Active);
        }
        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int EUx_Id)
        {
            // True only when the checked value equals exactly 0, so a result of 2 gives false.
            // Delete does not run this check itself.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_eu1_check_delete", "OFF_Id", OFF_Id, "EUx_Id", EUx_Id)) == 0;
        }
        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int EUx_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_eu1_delete", "OFF_Id", OFF_Id, "EUx_Id", EUx_Id);
        }
        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_eu1_change_order", "OFF_Id", OFF_Id, "EU1_Id", EUx_Id, "Up", Up);
        }

        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _databaseAccess.ExecuteNonQuery("k2_eu1_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
        }
        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.ACL_List)]
        public List<Model.EconomicUnit> Search(int OFF_Id, bool activeOnly)
        {
            // Forwards activeOnly unchanged and maps the rows through FillModelList.
            // InvoicePeriodExport.GetEu1All calls the same procedure but returns the raw DataSet.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_eu1_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }
        /// <summary>
        /// Reads only the first table and builds one model per row, so an empty table gives an
        /// empty list, not null.
        /// </summary>
        private static List<Model.EconomicUnit> FillModelList(DataSet ds)
        {
            List<Model.EconomicUnit> list = new List<Model.EconomicUnit>();
            foreach (DataRow dRow in ds.Tables[0].Rows)
            {
                Model.EconomicUnit mod = new Model.EconomicUnit();
                mod.LoadAsSearchResult(dRow);
                list.Add(mod);
            }
            return list;
        }
        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.ACL_List)]
        public Model.EconomicUnit GetSingle(int OFF_Id, int EUx_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_eu1_get_single", "OFF_Id", OFF_Id, "EUx_Id", EUx_Id);
            Model.EconomicUnit mod = new Model.EconomicUnit();
            // Id 0 means a unit not yet saved. GetSingle(5, 0) returns a model holding OFF_Id 5
            // with nothing loaded. Any other id needs at least one row in the first table, because
            // Rows[0] throws on an empty one.
            if (EUx_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }
            return mod;
        }

        [MethodAccess(AOB_AccessObject.MOD_EU1, ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void Save(Model.EconomicUnit mod)
        {
            // The returned scalar overwrites mod.EUx_Id on the caller's own object, so a model
            // saved with 0 comes back holding the id the procedure returns. The direct cast throws
            // if that value is null or not an int.
            mod.EUx_Id = (int)_databaseAccess.ExecuteScalar("k2_eu1_save", "OFF_Id", mod.OFF_Id, "EUx_Id", mod.EUx_Id, "EUx_Descr", mod.EUx_Descr, "EUx_Name", mod.EUx_Name, "EUx_Code", mod.EUx_Code);
        }

        #endregion
    }
}
