/*
 * Copies the fields of one attachment onto another and duplicates the stored file through file
 * storage. NoActions stays set on the target for the whole copy.
 */
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Utility;
using DataRow = System.Data.DataRow;
using X = Cyritia.Main.Common.FileStorage.FileStorageWrapper.FileStorageResult;


namespace Cyritia.Main.Order.Data
{
    public class AttachmentHelper
    {
        protected readonly IFileStorageWrapper _fileStorage;
        /// <summary>
        /// x is the source and y the target. NoActions is set first and cleared last, so every
        /// assignment in between happens with it on.
        /// </summary>
        public void Copy(Attachment x, Attachment y, CopyMode mode, string newFileName)
        {
            y.NoActions = true;
            if (mode == CopyMode.Exact)
            {
                // In Exact mode the copy keeps the source id, delivery and creation time; in any
                // other mode it starts as a new unsaved row.
                y.DEA_Id = x.DEA_Id;
                y.DEA_DEL_Id = x.DEA_DEL_Id;
                y.DEA_CreateTime = x.DEA_CreateTime;
            }
            else
            {
                y.DEA_Id = 0;
                y.DEA_DEL_Id = 0;
            }

            // The stored file is duplicated under newFileName; when CopyFile yields null, the
            // target gets file id 0.
            int? DEA_FSF_Id = _fileStorage.CopyFile(x.OFF_Id, x.DEA_FSF_Id, newFileName)?.FSF_Id;
            y.DEA_FSF_Id = DEA_FSF_Id is null ? 0 : (int)DEA_FSF_Id;
            y.DEA_FFT_Id = x.DEA_FFT_Id;
            y.OFF_Id = x.OFF_Id;
            y.DEA_Comment = x.DEA_Comment;
            y.DEA_TextData = x.DEA_TextData;
            y.DEA_NoExport = x.DEA_NoExport;
            y.DEA_ShowOnWeb = x.DEA_ShowOnWeb;
            y.DEA_IncludeWithInvoice = x.DEA_IncludeWithInvoice;
            y.DEA_FreightBill = x.DEA_FreightBill;
            y.DEA_ExternalId = x.DEA_ExternalId;
            y.DEA_PackageId = x.DEA_PackageId;

            // Copied model move with Attachment
            y.Model.FSF_OriginalFileName = newFileName;
            // The source's model data travels with the copy, so the target hands it to its own
            // file cache together with the new name.
            y.Model.FSF_Data = x.Model.FSF_Data;

            y.NoActions = false;
        }

        public AttachmentHelper(IFileStorageWrapper fileStorage)
        {
            _fileStorage = fileStorage;
        }
    }
}
