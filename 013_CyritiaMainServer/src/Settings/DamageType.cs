/*
 * Reads and writes damage type records and their attached damage type events through named stored
 * procedures on the injected IDatabaseAccess, with every call scoped by the OFF_Id passed in.
 * Search and GetSingle turn the returned DataSet rows into Model.DamageType objects. Save writes
 * the parent row first, then passes each event to DamageTypeEvent.Update together with the id the
 * parent just received. Apart from the database access object, the class holds no state between
 * calls.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    /// <summary>
    /// Every public method carries a MethodAccess attribute for the DamageType access object. The
    /// read methods GetNew, Search and GetSingle use ReadOnly, CheckDelete and Delete use Full, and
    /// all other public methods use ReadWrite.
    /// </summary>
    public class DamageType : IEditorDataAccess, IDamageType, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Returns the same instance that was stored in _databaseAccess by the constructor; the
        /// field is readonly, so it never changes afterwards.
        /// </summary>
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }
        private readonly IDatabaseAccess _databaseAccess;

        public DamageType(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadOnly)]
        public Model.DamageType GetNew(int OFF_Id)
        {
            // Builds an unsaved model in memory only, without calling any procedure; apart from
            // OFF_Id, its fields keep the model's own defaults.
            return new Model.DamageType
            {
                OFF_Id = OFF_Id
            };
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadWrite)]
        public List<Model.DamageType> SetDefault(int OFF_Id, int DAT_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_dat_set_default", "OFF_Id", OFF_Id, "DAT_Id", DAT_Id);
            return new List<Model.DamageType>();
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadWrite)]
        public bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dat_set_active", "OFF_Id", OFF_Id, "DAT_Id", DAT_Id, "DAT_Active", DAT_Active);
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.Full)]
        public bool CheckDelete(int OFF_Id, int DAT_Id)
        {
            // Returns true only when the scalar from the check procedure, converted by
            // Util.CheckForNullInteger, equals 0; any other value blocks the delete.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_dat_check_delete", "OFF_Id", OFF_Id, "DAT_Id", DAT_Id)) == 0;
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.Full)]
        public bool Delete(int OFF_Id, int DAT_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dat_delete", "OFF_Id", OFF_Id, "DAT_Id", DAT_Id);
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dat_change_order", "OFF_Id", OFF_Id, "DAT_Id", DAT_Id, "Up", Up);
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dat_change_order_alpha", "OFF_Id", OFF_Id, "Falling", falling);
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadOnly)]
        public List<Model.DamageType> Search(int OFF_Id, bool activeOnly)
        {
            // The activeOnly flag is passed straight to the procedure, so any filtering happens in
            // the database rather than here.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_dat_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);

            return FillModelList(ds);
        }

        /// <summary>
        /// Reads only the first table of the DataSet and fills each model through
        /// LoadAsSearchResult rather than Load; an empty table yields an empty list.
        /// </summary>
        private static List<Model.DamageType> FillModelList(DataSet ds)
        {
            List<Model.DamageType> resultList = new List<Model.DamageType>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var mod = new Model.DamageType();
                mod.LoadAsSearchResult(dr);
                resultList.Add(mod);
            }
            return resultList;
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadOnly)]
        public Model.DamageType GetSingle(int OFF_Id, int DAT_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_dat_get_single", "OFF_Id", OFF_Id, "DAT_Id", DAT_Id);

            Model.DamageType mod = new();

            // An id of 0 stands for a new record. The procedure still runs, but its rows are
            // ignored: only OFF_Id is set and no events are loaded.
            if (DAT_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // For an existing id, the first table must contain at least one row, because
                // Rows[0] throws on an empty table. A second table must exist for the events, even
                // if it has no rows.
                mod.Load(ds.Tables[0].Rows[0]);
                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    mod.AddDamageTypeEvents(dr);
                }
            }

            return mod;
        }

        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadWrite)]
        [ReferenceIdValue]
        public void Save(Model.DamageType mod)
        {
            // The cast requires the procedure to return an int, and the result overwrites DAT_Id.
            // For example, saving a new record with DAT_Id 0 that comes back as 57 leaves the
            // model holding 57.
            mod.DAT_Id = (int)_databaseAccess.ExecuteScalar("k2_dat_save",
                "OFF_Id", mod.OFF_Id,
                "DAT_Id", mod.DAT_Id,
                "DAT_Name", mod.DAT_Name,
                "DAT_Descr", mod.DAT_Descr,
                "DAT_EmailAlert", mod.DAT_EmailAlert,
                "DAT_ForceComment", mod.DAT_ForceComment,
                "DAT_ForceEvent", mod.DAT_ForceEvent,
                "DAT_ForcePicture", mod.DAT_ForcePicture,
                "DAT_AvailableInMobileDevice", mod.DAT_AvailableInMobileDevice,
                "DAT_AvailableInTerminalApp", mod.DAT_AvailableInTerminalApp);

            // Events are handled only after the parent is saved, so each one can receive the
            // parent's current id; in the example above, every event gets DTE_DAT_Id 57. Update
            // then saves or deletes each event according to its SaveAction, using the same
            // database access object.
            var DTEdal = new DamageTypeEvent(_databaseAccess);
            foreach (Model.DamageTypeEvent dte in mod.DamageTypeEvents)
            {
                dte.DTE_DAT_Id = mod.DAT_Id;
                DTEdal.Update(dte);
            }
        }

    }
}
