/*
 * Saves and deletes the rows that join a damage event and a damage reason, driven from both sides.
 * DamageEvent.Save and DamageReason.Save each stamp their own id on a row and then call Update,
 * which picks Save or Delete by SaveAction.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings
{
    public class DamageEventReason(IDatabaseAccess databaseAccess) : IEditorDataAccess, IDamageEventReason, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess = databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;


        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active) => false;

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int DAT_Id) => false;

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Order)]
        public bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up) => false;


        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Order)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling) => false;

        /// <summary>
        /// Access is declared for both DamageEvent and DamageReason, matching the two places that
        /// save these rows. Both DER_DAE_Id and DER_DAR_Id are sent, and the returned id is cast to
        /// int and written back as DER_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Save)]
        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Save)]
        [ReferenceIdValue]
        public void Save(Model.DamageEventReason mod)
        {
            mod.DER_Id = (int)_databaseAccess.ExecuteScalar("k2_der_save",
                "OFF_Id", mod.OFF_Id,
                "DER_Id", mod.DER_Id,
                "DER_DAE_Id", mod.DER_DAE_Id,
                "DER_DAR_Id", mod.DER_DAR_Id
            );
        }

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Update)]
        public bool Delete(int OFF_Id, int DER_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_der_delete",
                "OFF_Id", OFF_Id,
                "DER_Id", DER_Id
            );
        }

        [MethodAccess(AOB_AccessObject.DamageEvent, ACL_AccessLevel.Update)]
        [MethodAccess(AOB_AccessObject.DamageReason, ACL_AccessLevel.Update)]
        [ReferenceIdValue]
        public void Update(Model.DamageEventReason mod)
        {
            // SaveAction picks the call, and any other action does nothing. Delete uses the
            // model's own OFF_Id and DER_Id.
            switch (mod.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    Save(mod);
                    break;
                case ModelBase.SaveActions.Delete:
                    Delete(mod.OFF_Id, mod.DER_Id);
                    break;
            }
        }
    }
}
