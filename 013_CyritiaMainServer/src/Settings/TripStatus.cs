/*
 * Manages trip status records for an office through named database procedures, passing parameters
 * as alternating name/value pairs. Search maps the rows of the first result table through
 * LoadAsSearchResult. GetSingle loads one full record, or returns a blank record tied to the
 * office when the requested id is 0. Save turns a null code into an empty string before writing,
 * then puts the id returned by the procedure back on the model.
 */
using System.Collections.Generic;
using System.Data;
using Newtonsoft.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Server;

namespace Cyritia.Main.Server.Settings
{
    public class TripStatus : IEditorDataAccess, ITripStatus, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Database access supplied by the constructor and exposed through DatabaseAccess; every
        /// procedure call in this class uses it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public TripStatus(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Read)]
        public Model.TripStatus GetNew(int OFF_Id)
        {
            // Creates an unsaved trip status that holds only the office id; no database call is
            // made.
            var TST = new Model.TripStatus { OFF_Id = OFF_Id };
            return TST;
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Read)]
        public List<Model.TripStatus> SetDefault(int OFF_Id, int TST_Id)
        {
            return new List<Model.TripStatus>();
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Read)]
        public bool SetActive(int OFF_Id, int TST_Id, bool TST_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_tst_set_active", new object[] { "OFF_Id", OFF_Id, "TST_Id", TST_Id, "TST_Active", TST_Active });
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int TST_Id)
        {
            // The check procedure's scalar goes through Util.CheckForNullInteger, and only a value
            // of 0 allows deletion; any other count, such as 2, returns false.
            return (Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_tst_check_delete", new object[] { "OFF_Id", OFF_Id, "TST_Id", TST_Id })) == 0);
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int TST_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_tst_delete", new object[] { "OFF_Id", OFF_Id, "TST_Id", TST_Id });
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int TST_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Read)]
        public List<Model.TripStatus> Search(int OFF_Id, bool activeOnly)
        {
            // The activeOnly flag is handed to the procedure as given, so the procedure decides
            // which rows come back.
            var ds = _databaseAccess.ExecuteDataSet("k2_tst_get_all", new object[] { "OFF_Id", OFF_Id, "activeOnly", activeOnly });
            return FillModelList(ds);
        }

        private static List<Model.TripStatus> FillModelList(DataSet ds)
        {
            var list = new List<Model.TripStatus>();
            // Rows of the first result table are mapped one to one, in the order returned; no rows
            // gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var row = new Model.TripStatus();
                row.LoadAsSearchResult(dr);
                list.Add(row);
            }
            return list;
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Read)]
        public Model.TripStatus GetSingle(int OFF_Id, int TST_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_tst_get_single", new object[] { "OFF_Id", OFF_Id, "TST_Id", TST_Id });
            var tst = new Model.TripStatus();
            // An id of 0 stands for a new record, so only the office id is set and the queried
            // data set is not read. For any other id, Rows[0] must exist, and an id with no
            // matching row makes the indexer throw.
            if (TST_Id == 0)
            {
                tst.OFF_Id = OFF_Id;
            }
            else
            {
                tst.Load(ds.Tables[0].Rows[0]);
            }
            return tst;
        }

        [MethodAccess(AOB_AccessObject.TripStatus, ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void Save(Model.TripStatus mod)
        {
            // A null code is replaced with an empty string, so the save procedure always receives
            // a string for TST_Code.
            if (mod.TST_Code == null)
            {
                mod.TST_Code = "";
            }

            // The returned scalar is unboxed to int, so the procedure must return a non-null
            // integer; it overwrites mod.TST_Id on the caller's object.
            mod.TST_Id = (int)_databaseAccess.ExecuteScalar("k2_tst_save", new object[] { "OFF_Id", mod.OFF_Id, "TST_Id", mod.TST_Id, "TST_Descr", mod.TST_Descr, "TST_Name", mod.TST_Name, "TST_Code", mod.TST_Code, "TST_ForeColor", mod.TST_ForeColor, "TST_BackColor", mod.TST_BackColor, "TST_First", mod.TST_First, "TST_Locked", mod.TST_Locked, "TST_Completed", mod.TST_Completed });
        }
    }
}
