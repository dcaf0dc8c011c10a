/*
 * Saves and deletes document attachments that can point to an employee, vehicle, supplier,
 * shipping company, customer or hub, and loads the binary content of one attachment. All work goes
 * through the IDatabaseAccess passed to the constructor. Save walks a list of attachment models
 * and picks a database call for each one from its SaveAction. A save writes the returned id back
 * into the model, and a delete resets the id to 0.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Registers
{
    public class RegisterAttachment : IRegisterAttachment, IDatabaseAccesssProperty
    {
        // ReSharper disable once MemberCanBePrivate.Global
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        // ReSharper disable once UnusedMember.Global
        public RegisterAttachment(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        #region Interface IRegisterAttachment : TabDocuments

        /// <summary>
        /// Each MethodAccess attribute pairs an access object with the Edit level, covering the
        /// document tabs of several registers plus order data.
        /// </summary>
        [MethodAccess(AOB_AccessObject.EmployeeTabDocuments, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.SupplierTabDocuments, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.CustomerTabDocuments, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.SKA_StockKeepingArticlesTabDocuments, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.SCO_ShippingCompaniesTabDocuments, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.POR_PortsTabDocuments, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.VEH_VehiclesTabDocuments, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.HubTabDocuments, ACL_AccessLevel.Edit)]
        [MethodAccess(AOB_AccessObject.ODH_OrderData, ACL_AccessLevel.Edit)]
        [ReferenceIdValue]
        public void Save(List<Cyritia.Main.Model.RegisterAttachment> models)
        {
            // Entries are handled one by one in list order; a SaveAction other than Save or Delete
            // matches no case and leaves the entry untouched.
            foreach (var model in models)
            {
                switch (model.SaveAction)
                {
                    case ModelBase.SaveActions.Save:
                        // The scalar returned by k2_rea_save is cast to int and becomes REA_Id, so
                        // a new entry sent with REA_Id 0 comes back holding the id the database
                        // returned; a null or non-int result makes the cast throw, and the
                        // remaining entries are not processed.
                        model.REA_Id = (int)_databaseAccess.ExecuteScalar("k2_rea_save", "OFF_Id",
                            model.OFF_Id,
                            "REA_Id", model.REA_Id,
                            "REA_EMP_Id", _databaseAccess.NullIfZeroOrEmpty(model.REA_EMP_Id),
                            "REA_VHC_Id", _databaseAccess.NullIfZeroOrEmpty(model.REA_VHC_Id),
                            "REA_SUP_Id", _databaseAccess.NullIfZeroOrEmpty(model.REA_SUP_Id),
                            "REA_SCO_Id", _databaseAccess.NullIfZeroOrEmpty(model.REA_SCO_Id),
                            "REA_CUS_Id", _databaseAccess.NullIfZeroOrEmpty(model.REA_CUS_Id),
                            "REA_HUB_Id", _databaseAccess.NullIfZeroOrEmpty(model.REA_HUB_Id),
                            "REA_Filename", model.REA_Filename,
                            "REA_Comment", model.REA_Comment,
                            // This is a pseudo type to actually set null if the attachment data is null, warning this is an image type
                            "REA_AttachmentData=image", model.REA_AttachmentData ?? (object)DBNull.Value,
                            "REA_CreateDate", model.REA_CreateDate,
                            "REA_Id_CopyAttachmentData", model.REA_Id_CopyAttachmentData
                        );
                        break;
                    case ModelBase.SaveActions.Delete:
                        _databaseAccess.ExecuteNonQuery("k2_rea_delete", "OFF_Id", model.OFF_Id, "REA_Id", model.REA_Id);
                        // After the delete call the model's id is set to 0, so the list the caller
                        // holds no longer carries the removed id.
                        model.REA_Id = 0;
                        break;
                }
            }
        }

        [MethodAccess(AOB_AccessObject.EmployeeTabDocuments, ACL_AccessLevel.View)]
        public byte[]? LoadAttachmentData(int OFF_Id, int REA_Id)
        {
            var attachmentData = _databaseAccess.ExecuteScalar("k2_rea_load_attachment_data",
                "OFF_Id", OFF_Id,
                "REA_Id", REA_Id
            );
            // The as cast yields null for DBNull, null or any value that is not a byte array, so
            // the caller gets null instead of an exception when no content comes back.
            return attachmentData as byte[];
        }

        #endregion
    }
}
