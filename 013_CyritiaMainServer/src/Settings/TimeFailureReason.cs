/*
 * Reads and writes time failure reason records for one office through named database procedures,
 * passing each call's parameters as alternating name/value pairs in an object array. Search maps
 * the rows of the first result table into lightweight models with FillModelList. GetSingle loads a
 * full record through LoadDataSet, which turns an empty result into a blank record tied to the
 * office, so a caller always gets an object back. Save writes the record and stores the id the
 * procedure returns back on the model. Each public method carries a MethodAccess attribute that
 * pairs it with the TimeFailureReason access object and a required access level.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Newtonsoft.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.Server.Settings
{
    public class TimeFailureReason : IEditorDataAccess, ITimeFailureReason, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Database access handed in by the constructor and exposed through DatabaseAccess; every
        /// query in this class goes through it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public TimeFailureReason(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.TimeFailureReason, ACL_AccessLevel.Read)]
        public Model.TimeFailureReason GetNew(int OFF_Id)
        {
            // Builds an unsaved record that carries only the office id, without reading from or
            // writing to the database.
            var TFR = new Model.TimeFailureReason { OFF_Id = OFF_Id };
            return TFR;
        }

        [MethodAccess(AOB_AccessObject.TimeFailureReason, ACL_AccessLevel.Read)]
        public bool SetActive(int OFF_Id, int TFR_Id, bool TFR_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_tfr_set_active", new object[] { "OFF_Id", OFF_Id, "TFR_Id", TFR_Id, "TFR_Active", TFR_Active });
        }

        [MethodAccess(AOB_AccessObject.TimeFailureReason, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int TFR_Id)
        {
            // Util.CheckForNullInteger converts the scalar from the check procedure, and deletion
            // is allowed only when that value equals 0; for example, a result of 3 gives false.
            return (Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_tfr_check_delete", new object[] { "OFF_Id", OFF_Id, "TFR_Id", TFR_Id })) == 0);
        }

        [MethodAccess(AOB_AccessObject.TimeFailureReason, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int TFR_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_tfr_delete", new object[] { "OFF_Id", OFF_Id, "TFR_Id", TFR_Id });
        }

        [MethodAccess(AOB_AccessObject.TimeFailureReason, ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int TFR_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.TimeFailureReason, ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.TimeFailureReason, ACL_AccessLevel.Read)]
        public List<Model.TimeFailureReason> Search(int OFF_Id, bool activeOnly)
        {
            // The ActiveOnly flag goes to the procedure unchanged, so any filtering happens there.
            var ds = _databaseAccess.ExecuteDataSet("k2_tfr_get_all", new object[] { "OFF_Id", OFF_Id, "ActiveOnly", activeOnly });
            return FillModelList(ds);
        }

        private static List<Model.TimeFailureReason> FillModelList(DataSet ds)
        {
            var tfrList = new List<Model.TimeFailureReason>();
            // Each row of the first table becomes one model through LoadAsSearchResult, in the
            // order the procedure returns them; an empty table gives an empty list.
            foreach (DataRow drTFR in ds.Tables[0].Rows)
            {
                var tfr = new Model.TimeFailureReason();
                tfr.LoadAsSearchResult(drTFR);
                tfrList.Add(tfr);
            }
            return tfrList;
        }

        [MethodAccess(AOB_AccessObject.TimeFailureReason, ACL_AccessLevel.Read)]
        public Model.TimeFailureReason GetSingle(int OFF_Id, int TFR_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_tfr_get_single", new object[] { "OFF_Id", OFF_Id, "TFR_Id", TFR_Id });
            // Index 0 always exists here, because LoadDataSet adds a blank record when no row
            // matches; an unknown TFR_Id therefore yields a new record with only OFF_Id set.
            return LoadDataSet(OFF_Id, ds)[0];
        }

        private static List<Model.TimeFailureReason> LoadDataSet(int OFF_Id, DataSet ds)
        {
            var tfrList = new List<Model.TimeFailureReason>();
            var tfrDictionary = new Dictionary<int, Model.TimeFailureReason>();

            // No rows means there is no stored record, so a single blank model with the office id
            // is returned in its place.
            if (ds.Tables[0].Rows.Count == 0)
            {
                tfrList.Add(new Model.TimeFailureReason { OFF_Id = OFF_Id });
                tfrDictionary.Add(0, tfrList[0]);
            }
            else
            {
                foreach (DataRow drTFR in ds.Tables[0].Rows)
                {
                    var tfr = new Model.TimeFailureReason();
                    tfr.Load(drTFR);
                    tfrList.Add(tfr);
                    tfrDictionary.Add(tfr.TFR_Id, tfr);
                }
            }

            return tfrList;
        }

        [MethodAccess(AOB_AccessObject.TimeFailureReason, ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void Save(Model.TimeFailureReason mod)
        {
            // The scalar is cast straight to int, so the save procedure must return a non-null
            // integer id; that id replaces mod.TFR_Id on the caller's object.
            mod.TFR_Id = (int)_databaseAccess.ExecuteScalar("k2_tfr_save", new object[] { "OFF_Id", mod.OFF_Id, "TFR_Id", mod.TFR_Id, "TFR_Name", mod.TFR_Name, "TFR_Descr", mod.TFR_Descr, "TFR_AcceptableTimeFailure", mod.TFR_AcceptableTimeFailure, "TFR_AvailableInMobileDevice", mod.TFR_AvailableInMobileDevice });
        }
    }
}
