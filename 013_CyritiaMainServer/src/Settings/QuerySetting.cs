/*
 * Reads and writes single Query settings for one OFF_Id through stored procedures on an injected
 * IDatabaseAccess. Unlike the set classes it has no child rows: GetSingle loads one row and Save
 * writes one row. Every method is tagged with the QuerySet access object, and SetDefault,
 * ChangeOrder and ChangeOrderAlpha never touch the database.
 */
using System.Collections.Generic;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.Server.Settings
{
    public class QuerySetting : IEditorDataAccess, IQuerySetting, IDatabaseAccesssProperty
    {
        #region Properties
        /// <summary>
        /// Given by the constructor and shared by all database calls; exposed unchanged through
        /// DatabaseAccess.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        #endregion

        #region Constructor
        public QuerySetting(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #endregion

        #region Interface
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_Use)]
        public Query GetNew(int OFF_Id)
        {
            return new Query { OFF_Id = OFF_Id };
        }

        /// <summary>
        /// Returns a new empty list without any database call.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_Use)]
        public List<Query> SetDefault(int OFF_Id, int QUE_Id)
        {
            return new List<Query>();
        }

        /// <summary>
        /// Requires the Editor level, whereas the matching method in QuerySetSettings requires only
        /// Use.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.Editor)]
        public bool SetActive(int OFF_Id, int QUE_Id, bool QUE_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_que_set_active",
                "OFF_Id", OFF_Id,
                "QUE_Id", QUE_Id,
                "QUE_Active", QUE_Active);
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_AdministratorRights)]
        public bool CheckDelete(int OFF_Id, int QUE_Id)
        {
            // CheckDelete returns true only when Util.CheckForNullInteger turns the scalar into 0;
            // for example, 1 gives false.
            int result = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_que_check_delete", "OFF_Id", OFF_Id, "QUE_Id", QUE_Id));
            return result == 0;

        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_AdministratorRights)]
        public bool Delete(int OFF_Id, int QUE_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_que_delete", "OFF_Id", OFF_Id, "QUE_Id", QUE_Id);

        }

        /// <summary>
        /// No database call here; the method always returns false, as does ChangeOrderAlpha.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.Editor)]
        public bool ChangeOrder(int OFF_Id, int QUE_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.Editor)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_Use)]
        public List<Query> Search(int OFF_Id, bool activeOnly)
        {
            System.Data.DataSet ds;

            ds = _databaseAccess.ExecuteDataSet("k2_que_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        /// <summary>
        /// One summary model per row of the first table only; an empty table gives an empty list.
        /// </summary>
        private static List<Query> FillModelList(System.Data.DataSet ds)
        {
            List<Query> list = new List<Query>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                Query mod = new Query();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_Use)]
        public Query GetSingle(int OFF_Id, int QUE_Id)
        {
            // Fetched for any id. When QUE_Id is 0 the result is ignored and a blank Query with
            // OFF_Id is returned; otherwise the first row of the first table must exist or Rows[0]
            // throws.
            System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_que_get_single", "OFF_Id", OFF_Id, "QUE_Id", QUE_Id);
            Query mod = new Query();

            if (QUE_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }
            return mod;
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.Editor)]
        [ReferenceIdValue]
        public void Save(Query mod)
        {
            // The procedure must return the row id as an int, which the cast unboxes into QUE_Id;
            // the four Ask flags and the boolean answer flag are passed through unchanged.
            mod.QUE_Id = (int)_databaseAccess.ExecuteScalar("k2_que_save",
                "OFF_Id", mod.OFF_Id,
                "QUE_Id", mod.QUE_Id,
                "QUE_Name", mod.QUE_Name,
                "QUE_Question", mod.QUE_Question,
                "QUE_BooleanAnswer", mod.QUE_BooleanAnswer,
                "QUE_AskOnOrderPickup", mod.QUE_AskOnOrderPickup,
                "QUE_AskOnOrderDelivery", mod.QUE_AskOnOrderDelivery,
                "QUE_AskOnShipmentPickup", mod.QUE_AskOnShipmentPickup,
                "QUE_AskOnShipmentDelivery", mod.QUE_AskOnShipmentDelivery
                );
        }

        #endregion
    }
}
