/*
 * Manages trip cost group records, each with a name and a code, through stored procedures on an
 * injected IDatabaseAccess. Search fills list items with LoadAsSearchResult, while GetSingle uses
 * the full Load, so the two are filled by different loaders. Save writes the id the procedure
 * returns back into the model. SetActive changes a flag without removing the record, and
 * CheckDelete is a separate query callers can run before Delete. Every procedure call carries
 * OFF_Id next to the record key.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Server.Interfaces.Registers;

namespace Cyritia.Main.Server.Registers
{
    public class TripCostGroup : IEditorDataAccess, ITripCostGroup, IDatabaseAccesssProperty
    {
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        private readonly IDatabaseAccess _databaseAccess;
        public TripCostGroup(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.TCG, Tables.ACL_AccessLevel.EMPLOYEE)]
        public Cyritia.Main.Model.TripCostGroup GetNew(int OFF_Id)
        {
            var output = new Cyritia.Main.Model.TripCostGroup();
            // Only OFF_Id is set, and nothing is stored until Save is called.
            output.OFF_Id = OFF_Id;
            return output;
        }

        [MethodAccess(Tables.AOB_AccessObject.TCG, Tables.ACL_AccessLevel.EMPLOYEE)]
        public bool SetActive(int OFF_Id, int TCG_Id, bool TCG_Active)
        {
            // Sends the active flag as given and returns the bool that ExecuteNonQuery reports.
            return _databaseAccess.ExecuteNonQuery("k2_tcg_set_active",
                                       "OFF_Id", OFF_Id,
                                       "TCG_Id", TCG_Id,
                                       "TCG_Active", TCG_Active);
        }

        [MethodAccess(Tables.AOB_AccessObject.TCG, Tables.ACL_AccessLevel.Administrator)]
        public bool CheckDelete(int OFF_Id, int TCG_Id)
        {
            // Returns true only when the integer from the check procedure is zero; a value such as
            // 1 gives false.
            return Util.CheckForNullInteger(
                    _databaseAccess.ExecuteScalar("k2_tcg_check_delete",
                                  "OFF_Id", OFF_Id,
                                  "TCG_Id", TCG_Id)) == 0;
        }

        [MethodAccess(Tables.AOB_AccessObject.TCG, Tables.ACL_AccessLevel.Administrator)]
        public bool Delete(int OFF_Id, int TCG_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_tcg_delete",
                                         "OFF_Id", OFF_Id,
                                         "TCG_Id", TCG_Id);
        }

        [MethodAccess(Tables.AOB_AccessObject.TCG, Tables.ACL_AccessLevel.EMPLOYEE)]
        public List<Cyritia.Main.Model.TripCostGroup> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is forwarded to the procedure, so any filtering happens there and not in
            // C#.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_tcg_get_all",
                                        "OFF_Id", OFF_Id,
                                        "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        private static List<Cyritia.Main.Model.TripCostGroup> FillModelList(DataSet ds)
        {
            var list = new List<Cyritia.Main.Model.TripCostGroup>();
            // Only the first table is read, and an empty table gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var prmod = new Cyritia.Main.Model.TripCostGroup();
                prmod.LoadAsSearchResult(dr);
                list.Add(prmod);
            }
            return list;
        }

        [MethodAccess(Tables.AOB_AccessObject.TCG, Tables.ACL_AccessLevel.EMPLOYEE)]
        public Cyritia.Main.Model.TripCostGroup GetSingle(int OFF_Id, int TCG_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_tcg_get_single",
                                        "OFF_Id", OFF_Id,
                                        "TCG_Id", TCG_Id);
            var mod = new Cyritia.Main.Model.TripCostGroup();
            // An id of 0 yields a blank model with only OFF_Id. A nonzero id needs a row in the
            // first table, because there is no empty-set check before Rows[0].
            if (TCG_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);
            }
            return mod;
        }

        [MethodAccess(Tables.AOB_AccessObject.TCG, Tables.ACL_AccessLevel.SUPERUSER)]
        [ReferenceIdValue]
        public void Save(Cyritia.Main.Model.TripCostGroup mod)
        {
            // A null code becomes an empty string, so the procedure always receives a string for
            // TCG_Code. TCG_Name is sent as it is, including null.
            if (mod.TCG_Code == null) mod.TCG_Code = "";
            // The returned scalar is unboxed into TCG_Id, so a new group's model carries its
            // stored id after the call. A non-int result makes the cast throw.
            mod.TCG_Id = (int)_databaseAccess.ExecuteScalar("k2_tcg_save",
                                 "OFF_Id", mod.OFF_Id,
                                 "TCG_Id", mod.TCG_Id,
                                 "TCG_Name", mod.TCG_Name,
                                 "TCG_Code", mod.TCG_Code);
        }
        [MethodAccess(Tables.AOB_AccessObject.TCG, Tables.ACL_AccessLevel.SUPERUSER)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }
        [MethodAccess(Tables.AOB_AccessObject.TCG, Tables.ACL_AccessLevel.SUPERUSER)]
        public bool ChangeOrder(int OFF_Id, int itemId, bool up)
        {
            return false;
        }
    }
}
