/*
 * Writes single text fields of an external data format through stored procedures, saving or
 * deleting each one according to the model's SaveAction. Save stores the id returned by the
 * database back into the model. ExternalDataFormat.Save relies on that id when it writes the
 * fields' links in its second pass.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.EdiSettings
{
    public class ExternalDataFormatTextField : IExternalDataFormatTextField, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }
        public ExternalDataFormatTextField(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Guarded at the Update access level like Save, not at Delete.
        /// </summary>
        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        public bool Delete(int OFF_Id, int EFF_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_eff_delete", "OFF_Id", OFF_Id, "EFF_Id", EFF_Id);
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        [ReferenceIdValue()]
        public void Save(Model.ExternalDataFormatTextField mod)
        {
            // The returned scalar becomes EFF_Id, so a new field leaves here with its database id.
            // The cast throws if the procedure returns null or DBNull. The three link ids go
            // through NullIfZeroOrEmpty, while EFF_EDF_Id is passed as is.
            mod.EFF_Id = (int)_databaseAccess.ExecuteScalar(
                "k2_eff_save",
                "OFF_Id", mod.OFF_Id,
                "EFF_Id", mod.EFF_Id,
                "EFF_EFF_Id_NextPart", _databaseAccess.NullIfZeroOrEmpty(mod.EFF_EFF_Id_NextPart),
                "EFF_EFF_Id_Condition", _databaseAccess.NullIfZeroOrEmpty(mod.EFF_EFF_Id_Condition),
                "EFF_EFF_Id_IterateUpTo", _databaseAccess.NullIfZeroOrEmpty(mod.EFF_EFF_Id_IterateUpTo),
                "EFF_EDF_Id", mod.EFF_EDF_Id,
                "EFF_ETF_Id", mod.EFF_ETF_Id,
                "EFF_RepeatValue", mod.EFF_RepeatValue,
                "EFF_FieldIndex", mod.EFF_FieldIndex,
                "EFF_StartIndex", mod.EFF_StartIndex,
                "EFF_Length", mod.EFF_Length,
                "EFF_IsKey", mod.EFF_IsKey,
                "EFF_IsTypeKey", mod.EFF_IsTypeKey,
                "EFF_IsDependentPart", mod.EFF_IsDependentPart,
                "EFF_DoNotSave", mod.EFF_DoNotSave,
                "EFF_CurrentIterationIsValue", mod.EFF_CurrentIterationIsValue,
                "EFF_CurrentIterationFormat", mod.EFF_CurrentIterationFormat,
                "EFF_ExtraTrimCharacters", mod.EFF_ExtraTrimCharacters,
                "EFF_DefaultValue", mod.EFF_DefaultValue,
                "EFF_CultureName", mod.EFF_CultureName,
                "EFF_MultiplyValueBy", mod.EFF_MultiplyValueBy,
                "EFF_ConditionPattern", mod.EFF_ConditionPattern,
                "EFF_SearchPattern", mod.EFF_SearchPattern,
                "EFF_ReplacePattern", mod.EFF_ReplacePattern);
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        [ReferenceIdValue()]
        public void Update(Model.ExternalDataFormatTextField mod)
        {
            // A SaveAction other than Save or Delete matches no case, so nothing is written and
            // the field stays as stored. ExternalDataFormat.Save calls this twice per field, so a
            // field marked Delete reaches Delete in both passes.
            switch(mod.SaveAction)
            {
                case ModelBase.SaveActions.Save:
                    Save(mod);
                    break;
                case ModelBase.SaveActions.Delete:
                    Delete(mod.OFF_Id, mod.EFF_Id);
                    break;
            }
        }
    }
}
