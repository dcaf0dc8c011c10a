/*
 * Reads and writes damage reason records through the injected IDatabaseAccess, each with a list of
 * damage event reason rows that join it to damage events. GetSingle loads the record from the
 * first table and those rows from the second, and Search maps only the first table through
 * FillModelList. Save writes the record first. It then stamps the returned DAR_Id on each row and
 * passes the row to DamageEventReason.Update, which saves or deletes it by SaveAction.
 */
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    public class DamageReason(IDatabaseAccess databaseAccess) : IEditorDataAccess, IDamageReason, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Read)]
        public Model.DamageReason GetNew(int OFF_Id)
        {
            // A new record carries only OFF_Id, so Save later receives the model's default DAR_Id.
            var mod = new Model.DamageReason
            {
                OFF_Id = OFF_Id
            };
            return mod;
        }

        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int DAR_Id, bool DAR_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dar_set_active",
                "OFF_Id", OFF_Id,
                "DAR_Id", DAR_Id,
                "DAR_Active", DAR_Active
            );
        }

        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int DAR_Id)
        {
            // True only for a 0 scalar after CheckForNullInteger; Delete runs its own call whether
            // or not this was called first.
            return _databaseAccess.ExecuteScalar("k2_dar_check_delete",
                "OFF_Id", OFF_Id,
                "DAR_Id", DAR_Id

            ).CheckForNullInteger() == 0;
        }


        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int DAR_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dar_delete",
                "OFF_Id", OFF_Id,
                "DAR_Id", DAR_Id
            );
        }

        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Order)]
        public bool ChangeOrder(int OFF_Id, int DAR_Id, bool Up)
        {
            // Up and the ids are passed straight through, and this class keeps no order state.
            return _databaseAccess.ExecuteNonQuery("k2_dar_change_order",
                "OFF_Id", OFF_Id,
                "DAR_Id", DAR_Id,
                "Up", Up
            );
        }


        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Order)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // No record id is sent, only OFF_Id and falling, so the call acts on the OFF_Id as a
            // whole.
            return _databaseAccess.ExecuteNonQuery("k2_dar_change_order_alpha",
            "OFF_Id", OFF_Id,
            "Falling", falling
            );
        }

        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Read)]
        public List<Model.DamageReason> Search(int OFF_Id, bool activeOnly)
        {

            var ds = _databaseAccess.ExecuteDataSet("k2_dar_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly
            );
            return FillModelList(ds);
        }

        /// <summary>
        /// Each first-table row becomes one model through LoadAsSearchResult; an empty table gives
        /// an empty list.
        /// </summary>
        private static List<Model.DamageReason> FillModelList(DataSet ds)
        {
            List<Model.DamageReason> result = [];
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                var damageReason = new Model.DamageReason();
                damageReason.LoadAsSearchResult(r);
                result.Add(damageReason);
            }
            return result;
        }

        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Read)]
        public Model.DamageReason GetSingle(int OFF_Id, int DAR_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_dar_get_single",
                "OFF_Id", OFF_Id,
                "DAR_Id", DAR_Id
            );

            var mod = new Model.DamageReason();
            // DAR_Id 0 gives a blank record with OFF_Id set and reads no rows. Any other id needs
            // a first-table row and a second table, or indexing throws.
            if (DAR_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);

                foreach (DataRow r in ds.Tables[1].Rows)
                {
                    // Each second-table row is added through AddDamageEventReasons, the same
                    // method DamageEvent.GetSingle calls on its own model for its third table.
                    mod.AddDamageEventReasons(r);
                }
            }
            return mod;
        }


        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Save)]
        [ReferenceIdValue]
        public void Save(Model.DamageReason mod)
        {
            // Saved before the rows so that a new DAR_Id is available to stamp on them; the (int)
            // cast needs a non-null int scalar.
            mod.DAR_Id = (int)_databaseAccess.ExecuteScalar("k2_dar_save",
                "OFF_Id", mod.OFF_Id,
                "DAR_Id", mod.DAR_Id,
                "DAR_Name", mod.DAR_Name,
                "DAR_Descr", mod.DAR_Descr,
                "DAR_AvailableInMobileDevice", mod.DAR_AvailableInMobileDevice,
                "DAR_AvailableInTerminalApp", mod.DAR_AvailableInTerminalApp
            );
            // Rows go through DamageEventReason.Update on the same IDatabaseAccess, each stamped
            // with DER_DAR_Id first. Rows whose SaveAction is neither Save nor Delete are not
            // written.
            var derOperator = new DamageEventReason(_databaseAccess);
            foreach (var item in mod.DamageEventReasons)
            {
                item.DER_DAR_Id = mod.DAR_Id;
                derOperator.Update(item);
            }
        }

    }
}
