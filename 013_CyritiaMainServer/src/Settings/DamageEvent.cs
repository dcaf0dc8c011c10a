/*
 * Reads and writes damage event records through the injected IDatabaseAccess, together with two
 * child lists kept on the model: damage type events and damage event reasons. GetSingle loads the
 * record and both lists from a three-table result, while Search maps only the first table through
 * FillModelList. Save writes the record first. It then hands each child, stamped with the returned
 * DAE_Id, to a DamageTypeEvent or DamageEventReason helper built on the same IDatabaseAccess.
 */
using Microsoft.Data.SqlClient;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;
using System.Data;

namespace Cyritia.Main.Server.Settings
{
    public class DamageEvent(IDatabaseAccess databaseAccess) : IEditorDataAccess, IDamageEvent, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Read)]
        public Model.DamageEvent GetNew(int OFF_Id)
        {
            // Only OFF_Id is set, and both child lists stay as the model creates them.
            var mod = new Model.DamageEvent
            {
                OFF_Id = OFF_Id
            };
            return mod;
        }

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int DAE_Id, bool DAE_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dae_set_active",
                "OFF_Id", OFF_Id,
                "DAE_Id", DAE_Id,
                "DAE_Active", DAE_Active
            );
        }

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int DAE_Id)
        {
            // True only for a 0 scalar after CheckForNullInteger; Delete does not call this
            // itself.
            return _databaseAccess.ExecuteScalar("k2_dae_check_delete",
                "OFF_Id", OFF_Id,
                "DAE_Id", DAE_Id

            ).CheckForNullInteger() == 0;
        }

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int DAE_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_dae_delete",
                "OFF_Id", OFF_Id,
                "DAE_Id", DAE_Id
            );
        }

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Order)]
        public bool ChangeOrder(int OFF_Id, int DAE_Id, bool Up)
        {
            // Up is passed through as the direction, and the moving is left to the database call.
            return _databaseAccess.ExecuteNonQuery("k2_dae_change_order",
                "OFF_Id", OFF_Id,
                "DAE_Id", DAE_Id,
                "Up", Up
            );
        }


        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Order)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // No record id is sent, only OFF_Id and falling, so the call acts on the OFF_Id as a
            // whole.
            return _databaseAccess.ExecuteNonQuery("k2_dae_change_order_alpha",
            "OFF_Id", OFF_Id,
            "Falling", falling
            );
        }

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Read)]
        public List<Model.DamageEvent> Search(int OFF_Id, bool activeOnly)
        {

            var ds = _databaseAccess.ExecuteDataSet("k2_dae_get_all",
                "OFF_Id", OFF_Id,
                "activeOnly", activeOnly
            );
            return FillModelList(ds);
        }

        /// <summary>
        /// Maps only the first table, one LoadAsSearchResult per row, and no child rows are added
        /// here; an empty table gives an empty list.
        /// </summary>
        private static List<Model.DamageEvent> FillModelList(DataSet ds)
        {
            List<Model.DamageEvent> result = [];
            foreach (DataRow r in ds.Tables[0].Rows)
            {
                var damageEvent = new Model.DamageEvent();
                damageEvent.LoadAsSearchResult(r);
                result.Add(damageEvent);
            }
            return result;
        }

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Read)]
        public Model.DamageEvent GetSingle(int OFF_Id, int DAE_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet("k2_dae_get_single",
                "OFF_Id", OFF_Id,
                "DAE_Id", DAE_Id
            );

            var mod = new Model.DamageEvent();
            // DAE_Id 0 returns a blank record with OFF_Id set and reads no table. Unlike
            // ConsignmentType.GetSingle, new records get no child rows. For any other id, Rows[0]
            // must exist.
            if (DAE_Id == 0)
            {
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                mod.Load(ds.Tables[0].Rows[0]);

                // The second table fills damage type events and the third fills damage event
                // reasons, one Add call per row; both tables must exist for a nonzero id.
                foreach (DataRow r in ds.Tables[1].Rows)
                {
                    mod.AddDamageTypeEvents(r);
                }
                foreach (DataRow r in ds.Tables[2].Rows)
                {
                    mod.AddDamageEventReasons(r);
                }
            }
            return mod;
        }


        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Save)]
        [ReferenceIdValue]
        public void Save(Model.DamageEvent mod)
        {
            // The record is saved before its children so that a new DAE_Id exists to stamp on
            // them. The (int) cast throws if the scalar is null.
            mod.DAE_Id = (int)_databaseAccess.ExecuteScalar("k2_dae_save",
                "OFF_Id", mod.OFF_Id,
                "DAE_Id", mod.DAE_Id,
                "DAE_Name", mod.DAE_Name,
                "DAE_Descr", mod.DAE_Descr,
                "DAE_ForceReason", mod.DAE_ForceReason,
                "DAE_AvailableInMobileDevice", mod.DAE_AvailableInMobileDevice,
                "DAE_AvailableInTerminalApp", mod.DAE_AvailableInTerminalApp
            );
            // Both helpers are built on the same _databaseAccess, and each item is handed to its
            // Update; for reasons, Update picks save or delete by SaveAction.
            var dtOperator = new DamageTypeEvent(_databaseAccess);
            foreach (var item in mod.DamageTypeEvents)
            {
                item.DTE_DAE_Id = mod.DAE_Id;
                dtOperator.Update(item);
            }
            var derOperator = new DamageEventReason(_databaseAccess);
            // Reasons get DER_DAE_Id here; DamageReason.Save fills the other side, DER_DAR_Id, on
            // the same row type.
            foreach (var item in mod.DamageEventReasons)
            {
                item.DER_DAE_Id = mod.DAE_Id;
                derOperator.Update(item);
            }
        }

    }
}
