/*
 * Reads and writes QuerySet settings for one OFF_Id through stored procedures on an injected
 * IDatabaseAccess. Search returns summary models built by FillModelList, and GetSingle loads one
 * QuerySet together with its QuerySetQuery link rows. Save writes the QuerySet first, then uses
 * its returned id to save or delete each link in QuerySetQueries. SetDefault, ChangeOrder and
 * ChangeOrderAlpha make no database call.
 */
using System.Collections.Generic;

using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.Server.Settings
{
    public class QuerySetSettings : IEditorDataAccess, IQuerySetSettings, IDatabaseAccesssProperty
    {
        #region Properties
        /// <summary>
        /// Injected through the constructor and used by every database method; DatabaseAccess
        /// returns this same instance.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        #endregion

        #region Constructor
        public QuerySetSettings(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }
        #endregion

        #region Interface
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_Use)]
        public QuerySet GetNew(int OFF_Id)
        {
            return new QuerySet { OFF_Id = OFF_Id };
        }

        /// <summary>
        /// Makes no database call and always returns a new empty list, whatever ids are passed.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_Use)]
        public List<QuerySet> SetDefault(int OFF_Id, int QUS_Id)
        {
            return new List<QuerySet>();
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_Use)]
        public bool SetActive(int OFF_Id, int QUS_Id, bool QUS_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_qus_set_active",
                "OFF_Id", OFF_Id,
                "QUS_Id", QUS_Id,
                "QUS_Active", QUS_Active);
        }

        /// <summary>
        /// Returns true only when the check procedure's scalar equals 0 after
        /// Util.CheckForNullInteger; for example, a result of 2 gives false. It needs the
        /// administrator level, as Delete does.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_AdministratorRights)]
        public bool CheckDelete(int OFF_Id, int QUS_Id)
        {
            int result = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_qus_check_delete", "OFF_Id", OFF_Id, "QUS_Id", QUS_Id));
            return result == 0;

        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_AdministratorRights)]
        public bool Delete(int OFF_Id, int QUS_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_qus_delete", "OFF_Id", OFF_Id, "QUS_Id", QUS_Id);

        }

        /// <summary>
        /// Neither ordering method reaches the database; both always return false for any input.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.Editor)]
        public bool ChangeOrder(int OFF_Id, int QUS_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.Editor)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_Use)]
        public List<QuerySet> Search(int OFF_Id, bool activeOnly)
        {
            System.Data.DataSet ds;

            ds = _databaseAccess.ExecuteDataSet("k2_qus_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table, one summary model per row; no rows give an empty list.
        /// </summary>
        private static List<QuerySet> FillModelList(System.Data.DataSet ds)
        {
            List<QuerySet> list = new List<QuerySet>();
            foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
            {
                QuerySet mod = new QuerySet();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }
            return list;
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.ACL_Id_Use)]
        public QuerySet GetSingle(int OFF_Id, int QUS_Id)
        {
            // The data set is fetched for every id, but for QUS_Id 0 it is ignored and a blank
            // QuerySet holding only OFF_Id is returned.
            System.Data.DataSet ds = _databaseAccess.ExecuteDataSet("k2_qus_get_single", "OFF_Id", OFF_Id, "QUS_Id", QUS_Id);
            QuerySet mod = new QuerySet();

            if (QUS_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // A nonzero id expects the QuerySet row in the first table, where a missing row
                // makes Rows[0] throw, and one fully loaded QuerySetQuery for each row of the
                // second table.
                mod.Load(ds.Tables[0].Rows[0]);
                foreach (System.Data.DataRow dr in ds.Tables[1].Rows)
                {
                    QuerySetQuery mod2 = new QuerySetQuery();
                    mod2.Load(dr);
                    mod.QuerySetQueries.Add(mod2);
                }
            }
            return mod;
        }

        [MethodAccess(AOB_AccessObject.AOB_Id_EditorSettingsQuerySet, ACL_AccessLevel.Editor)]
        [ReferenceIdValue]
        public void Save(QuerySet mod)
        {
            // The three referenced ids pass through NullIfZeroOrEmpty. The scalar returned
            // replaces QUS_Id and must be an int, or the unboxing cast throws.
            mod.QUS_Id = (int)_databaseAccess.ExecuteScalar("k2_qus_save",
                "OFF_Id", mod.OFF_Id,
                "QUS_Id", mod.QUS_Id,
                "QUS_NOT_Id", _databaseAccess.NullIfZeroOrEmpty(mod.QUS_NOT_Id),
                "QUS_REP_Id_FreightBill", _databaseAccess.NullIfZeroOrEmpty(mod.QUS_REP_Id_FreightBill),
                "QUS_REP_Id_PackageLabel", _databaseAccess.NullIfZeroOrEmpty(mod.QUS_REP_Id_PackageLabel),
                "QUS_Name", mod.QUS_Name,
                "QUS_NotifyEmailOnComplete", mod.QUS_NotifyEmailOnComplete
                );

            // Runs after the parent save so each link gets the current QUS_Id; links whose
            // SaveAction is neither Save nor Delete are left as they are.
            foreach (QuerySetQuery mod2 in mod.QuerySetQueries)
            {
                mod2.QSQ_QUS_Id = mod.QUS_Id;
                switch (mod2.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        mod2.QSQ_Id = (int)_databaseAccess.ExecuteScalar("k2_qsq_save",
                            "OFF_Id", mod.OFF_Id,
                            "QSQ_Id", mod2.QSQ_Id,
                            "QSQ_QUS_Id", mod2.QSQ_QUS_Id,
                            "QSQ_QUE_Id", mod2.QSQ_QUE_Id
                            );
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_qsq_delete",
                            "OFF_Id", mod2.OFF_Id,
                            "QSQ_Id", mod2.QSQ_Id);
                        // Cleared after deletion so the link model no longer points at the removed
                        // row.
                        mod2.QSQ_Id = 0;
                        break;
                }
            }
        }

        #endregion
    }
}
