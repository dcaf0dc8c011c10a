/*
 * Saves and deletes the event rows attached to a damage type; each row carries its own DTE_Id, a
 * DTE_DAE_Id and the parent's DTE_DAT_Id. DamageType.Save creates an instance around its own
 * database access and calls Update for each event after the parent has its id. Update then
 * dispatches to Save or Delete based on the model's SaveAction.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings
{
    public class DamageTypeEvent : IEditorDataAccess, IDamageTypeEvent, IDatabaseAccesssProperty
    {
        public IDatabaseAccess DatabaseAccess { get => _databaseAccess; }
        private readonly IDatabaseAccess _databaseAccess;

        public DamageTypeEvent(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.DamageTypeEvents, ACL_AccessLevel.ReadWrite)]
        public bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.DamageTypeEvents, ACL_AccessLevel.Full)]
        public bool CheckDelete(int OFF_Id, int DAT_Id)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.DamageTypeEvents, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up)
        {
            return false;
        }

        [MethodAccess(AOB_AccessObject.DamageTypeEvents, ACL_AccessLevel.ReadWrite)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false;
        }

        /// <summary>
        /// Takes two MethodAccess attributes, one for DamageTypeEvents and one for DamageType.
        /// DTE_DAT_Id must already be set before this runs, which DamageType.Save does before
        /// calling Update.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DamageTypeEvents, ACL_AccessLevel.ReadWrite)]
        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadWrite)]
        [ReferenceIdValue]
        public void Save(Model.DamageTypeEvent mod)
        {
            // The int cast requires the procedure to return an integer id. A new event with DTE_Id
            // 0 ends up holding the generated id.
            mod.DTE_Id = (int)_databaseAccess.ExecuteScalar("k2_dte_save",
                "OFF_Id", mod.OFF_Id,
                "DTE_Id", mod.DTE_Id,
                "DTE_DAE_Id", mod.DTE_DAE_Id,
                "DTE_DAT_Id", mod.DTE_DAT_Id);
        }

        [MethodAccess(AOB_AccessObject.DamageTypeEvents, ACL_AccessLevel.ReadWrite)]
        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadWrite)]
        public bool Delete(int OFF_Id, int DTE_Id)
        {
            // Returns the ExecuteNonQuery result, but Update discards it.
            return _databaseAccess.ExecuteNonQuery("k2_dte_delete", "OFF_Id", OFF_Id, "DTE_Id", DTE_Id);
        }

        [MethodAccess(AOB_AccessObject.DamageTypeEvents, ACL_AccessLevel.ReadWrite)]
        [MethodAccess(AOB_AccessObject.DamageType, ACL_AccessLevel.ReadWrite)]
        [ReferenceIdValue]
        public void Update(Model.DamageTypeEvent mod)
        {
            // Only the Save and Delete actions cause a database call. Any other SaveAction value
            // falls through the switch, leaving that event untouched.
            switch (mod.SaveAction)
            {
                case Model.ModelBase.SaveActions.Save:
                    Save(mod);
                    break;
                case Model.ModelBase.SaveActions.Delete:
                    Delete(mod.OFF_Id, mod.DTE_Id);
                    break;
            }
        }

    }

}
