/*
 * Reads and writes external data format definitions through stored procedures, with each call
 * scoped by OFF_Id. GetSingle builds a format with its text fields and versions from three result
 * tables. It then turns the fields' stored ids for condition, iterate-up-to, next part and
 * selector into object links. Save does the reverse in three steps: it writes the fields with
 * their links cleared so each new field gets an id, writes them again with the links as ids, and
 * finally writes the format itself.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;
using Cyritia.Main.Utility;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Settings.EdiSettings
{
    public class ExternalDataFormat : IEditorDataAccess, IExternalDataFormat, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess
        {
            get
            {
                return _databaseAccess;
            }
        }
        public ExternalDataFormat(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Read)]
        public Model.ExternalDataFormat GetNew(int OFF_Id)
        {
            // Makes no database call: the returned model has only OFF_Id set here, and nothing is
            // stored until Save.
            Model.ExternalDataFormat mod = new Model.ExternalDataFormat();
            mod.OFF_Id = OFF_Id;
            return mod;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        public bool SetActive(int OFF_Id, int EDF_Id, bool EDF_Active)
        {
            return _databaseAccess.ExecuteNonQuery("k2_edf_set_active", "OFF_Id", OFF_Id, "EDF_Id", EDF_Id, "EDF_Active", EDF_Active);
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Delete)]
        public bool CheckDelete(int OFF_Id, int EDF_Id)
        {
            // Deletion is allowed only when the value from k2_edf_check_delete comes out as 0
            // after Util.CheckForNullInteger. Delete does no such check itself.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_edf_check_delete", "OFF_Id", OFF_Id, "EDF_Id", EDF_Id)) == 0;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Delete)]
        public bool Delete(int OFF_Id, int EDF_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_edf_delete", "OFF_Id", OFF_Id, "EDF_Id", EDF_Id);
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        public bool ChangeOrder(int OFF_Id, int EDF_Id, bool Up)
        {
            return false; // not supported at the moment
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return false; // not supported at the moment
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Read)]
        public List<Model.ExternalDataFormat> Search(int OFF_Id, bool activeOnly)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_edf_get_all", "OFF_Id", OFF_Id, "activeOnly", activeOnly);
            return FillModelList(ds);
        }

        private static List<Model.ExternalDataFormat> FillModelList(DataSet ds)
        {
            List<Model.ExternalDataFormat> list = new List<Model.ExternalDataFormat>();

            // Only the first result table is read, and each row fills the model through
            // LoadAsSearchResult instead of Load. No text fields or versions are added to the list
            // items here.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                Model.ExternalDataFormat mod = new Model.ExternalDataFormat();
                mod.LoadAsSearchResult(dr);
                list.Add(mod);
            }

            return list;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Read)]
        public string GetEDV_Data(int OFF_Id, int EDV_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_edf_get_edv_data", "OFF_Id", OFF_Id, "EDV_Id", EDV_Id);
            // Returns string.Empty when the procedure yields no table or no rows, and only the
            // first row is read. A DBNull in EDV_Data also comes back empty, since
            // DBNull.ToString() returns an empty string.
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                return ds.Tables[0].Rows[0]["EDV_Data"].ToString();
            else
                return string.Empty;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Read)]
        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        public Model.ExternalDataFormat GetSingle(int OFF_Id, int EDF_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_edf_get_single",
                "OFF_Id", OFF_Id,
                "EDF_Id", EDF_Id);

            Model.ExternalDataFormat mod = new Model.ExternalDataFormat();

            // Id 0 marks a new format, and the procedure's result is then ignored. The model gets
            // only OFF_Id, with no fields, versions or links.
            if (EDF_Id == 0)
            {
                // New ExternalDataFormat
                mod.OFF_Id = OFF_Id;
            }
            else
            {
                // Expects table 0 to hold the format row, table 1 its text fields and table 2 its
                // versions. If table 0 has no row, Rows[0] throws.
                mod.Load(ds.Tables[0].Rows[0]);

                // Indexes the fields by EFF_Id so that link ids can be resolved once all fields
                // exist. A duplicate EFF_Id overwrites the earlier entry, so links point at the
                // last field loaded with that id.
                Dictionary<int, Model.ExternalDataFormatTextField> dict = new Dictionary<int, Model.ExternalDataFormatTextField>();

                foreach (DataRow dr in ds.Tables[1].Rows)
                {
                    Model.ExternalDataFormatTextField fld = new Model.ExternalDataFormatTextField();
                    fld.Load(dr);
                    mod.ExternalDataFormatTextFields.Add(fld);
                    dict[fld.EFF_Id] = fld;
                }
                foreach (DataRow dr in ds.Tables[2].Rows)
                {
                    Model.ExternalDataFormatVersion ver = new Model.ExternalDataFormatVersion();
                    ver.Load(dr);
                    mod.ExternalDataFormatVersions.Add(ver);
                }

                // This runs as a second pass because a field may point to one later in table 1.
                // For example, field 5 with EFF_EFF_Id_NextPart 9 gets field 9 as NextPart. An id
                // of 0, or one that is not among this format's fields, leaves the link null, and
                // Save would then write it back as 0.
                foreach (var fld in mod.ExternalDataFormatTextFields)
                {
                    if (fld.EFF_EFF_Id_Condition != 0 && dict.TryGetValue(fld.EFF_EFF_Id_Condition, out var cond))
                        fld.Condition = cond;
                    if (fld.EFF_EFF_Id_IterateUpTo != 0 && dict.TryGetValue(fld.EFF_EFF_Id_IterateUpTo, out var iter))
                        fld.IterateUpTo = iter;
                    if (fld.EFF_EFF_Id_NextPart != 0 && dict.TryGetValue(fld.EFF_EFF_Id_NextPart, out var next))
                        fld.NextPart = next;
                }

                if (mod.EDF_EFF_Id_Selector != 0 && dict.TryGetValue(mod.EDF_EFF_Id_Selector, out var selector))
                    mod.Selector = selector;
            }
            return mod;
        }

        private int InnerSaveExternalDataFormat(Model.ExternalDataFormat mod, bool storePreviousVersion, int USR_Id)
        {
            // Returns the id from k2_edf_save, which Save stores as EDF_Id for new and existing
            // formats alike. The direct int cast throws if the scalar is null or DBNull. Optional
            // foreign keys go through NullIfZeroOrEmpty. The separator and pattern parameters
            // carry a =nullifemptynotrim suffix in their names.
            int newEDF_Id = (int)_databaseAccess.ExecuteScalar(
                    "k2_edf_save",
                    "OFF_Id", mod.OFF_Id,
                    "EDF_Id", mod.EDF_Id,
                    "EDF_EFT_Id", _databaseAccess.NullIfZeroOrEmpty(mod.EDF_EFT_Id),
                    "EDF_EFF_Id_Selector", _databaseAccess.NullIfZeroOrEmpty(mod.EDF_EFF_Id_Selector),
                    "EDF_FileNameIndexFreightBillNumber", mod.EDF_FileNameIndexFreightBillNumber,
                    "EDF_FileNameIndexInternalOrderId", mod.EDF_FileNameIndexInternalOrderId,
                    "EDF_FileNameIndexExternalOrderId", mod.EDF_FileNameIndexExternalOrderId,
                    "EDF_Name", mod.EDF_Name,
                    "EDF_ClassName", mod.EDF_ClassName,
                    "EDF_FileNameStart", mod.EDF_FileNameStart,
                    "EDF_FilePrefix", mod.EDF_FilePrefix,
                    "EDF_UserId", mod.EDF_UserId,
                    "EDF_TransformTemplate", mod.EDF_TransformTemplate,
                    "EDF_RowSeparator=nullifemptynotrim", mod.EDF_RowSeparator,
                    "EDF_FieldSeparator=nullifemptynotrim", mod.EDF_FieldSeparator,
                    "EDF_TextQualifier=nullifemptynotrim", mod.EDF_TextQualifier,
                    "EDF_DataTerminator=nullifemptynotrim", mod.EDF_DataTerminator,
                    "EDF_SelectorPattern=nullifemptynotrim", mod.EDF_SelectorPattern,
                    "EDF_FileNameSeparator=nullifemptynotrim", mod.EDF_FileNameSeparator,
                    "EDF_FixedLengthFields", mod.EDF_FixedLengthFields,
                    "EDF_SkipFirstRow", mod.EDF_SkipFirstRow,
                    "EDF_Multiline", mod.EDF_Multiline,
                    "StorePreviousVersion", storePreviousVersion,
                    "USR_Id", USR_Id);

            return newEDF_Id;
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        public int SaveFixedFormat(int OFF_Id, int EFI_Id, int EFI_EIT_Id, string EFI_Name, string EFI_TransformTemplate, string EFI_ExampleFile)
        {
            // Works on the EFI procedure rather than the EDF format row, with all values taken
            // from the arguments. The id from k2_efi_save is cast straight to int and returned.
            return (int)_databaseAccess.ExecuteScalar(
                    "k2_efi_save",
                    "OFF_Id", OFF_Id,
                    "EFI_Id", EFI_Id,
                    "EFI_EIT_Id", EFI_EIT_Id,
                    "EFI_Name", EFI_Name,
                    "EFI_TransformTemplate", EFI_TransformTemplate,
                    "EFI_ExampleFile", EFI_ExampleFile);
        }

        [MethodAccessAttribute(AOB_AccessObject.P20_ExternalDataFormat, ACL_AccessLevel.Update)]
        [ReferenceIdValue()]
        public void Save(Model.ExternalDataFormat mod, bool storePreviousVersion, int USR_Id)
        {
            // Only a new format that has fields is written early, so each field can be given the
            // parent EDF_Id. In that case InnerSaveExternalDataFormat runs twice, both times with
            // storePreviousVersion. A new format without fields is written once, at the end.
            if (mod.EDF_Id == 0 && mod.ExternalDataFormatTextFields.Count > 0)
            {
                // When new, save before saving children, so EDF_Id is set
                mod.EDF_Id = InnerSaveExternalDataFormat(mod, storePreviousVersion, USR_Id);
            }

            // First save all nodes with all foreign references set to 0
            ExternalDataFormatTextField fld = new ExternalDataFormatTextField(_databaseAccess);

            // Clearing the links lets each field be written before the fields it points to have
            // ids. ExternalDataFormatTextField.Save writes the returned id back into EFF_Id, and
            // the next loop reads it through the object links.
            foreach(Model.ExternalDataFormatTextField mod2 in mod.ExternalDataFormatTextFields)
            {
                mod2.EFF_EFF_Id_Condition = 0;
                mod2.EFF_EFF_Id_IterateUpTo = 0;
                mod2.EFF_EFF_Id_NextPart = 0;
                mod2.EFF_EDF_Id = mod.EDF_Id;
                fld.Update(mod2);
            }

            // Now update each node as desired

            foreach (Model.ExternalDataFormatTextField mod2 in mod.ExternalDataFormatTextFields)
            {
                // Example: new fields A and B have A.NextPart = B and both EFF_Id 0. The first
                // loop saves them unlinked, giving them ids such as 11 and 12. Here
                // A.EFF_EFF_Id_NextPart becomes 12, and A is saved again.
                if (mod2.Condition != null)
                {
                    mod2.EFF_EFF_Id_Condition = mod2.Condition.EFF_Id;
                }
                else
                {
                    mod2.EFF_EFF_Id_Condition = 0; // 0 = default, do not use condition
                }


                if (mod2.IterateUpTo != null)
                {
                    mod2.EFF_EFF_Id_IterateUpTo = mod2.IterateUpTo.EFF_Id;
                }
                else
                {
                    mod2.EFF_EFF_Id_IterateUpTo = 0; // 0 = default, not iterating
                }
                if (mod2.NextPart != null)
                {
                    mod2.EFF_EFF_Id_NextPart = mod2.NextPart.EFF_Id;
                }
                else
                {
                    mod2.EFF_EFF_Id_NextPart = 0; // 0 = default, no next part
                }

                fld.Update(mod2);
            }

            // This is set after the fields are saved, so a newly added selector field already has
            // its EFF_Id.
            if (mod.Selector != null)
            {
                mod.EDF_EFF_Id_Selector = mod.Selector.EFF_Id;
            }
            else
            {
                mod.EDF_EFF_Id_Selector = 0;
            }

            // The final write stores the selector id and the format columns, and the id it returns
            // replaces EDF_Id.
            mod.EDF_Id = InnerSaveExternalDataFormat(mod, storePreviousVersion, USR_Id);
        }
    }
}
