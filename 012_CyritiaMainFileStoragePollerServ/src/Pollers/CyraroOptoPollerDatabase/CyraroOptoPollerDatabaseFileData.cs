/*
 * Holds one row of the document-list query as typed values. Load copies the named columns out of a
 * DataRow, passing text and integer columns through the Util null-check helpers. GetDocumentType
 * turns the raw type number into a listed enum value instead of casting it.
 */
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Data;

namespace Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase
{
    public class CyraroOptoPollerDatabaseFileData
    {
        public string DocumentExtension { get; set; }
        public string DocumentPath { get; set; }
        public string DocumentName { get; set; }
        public FFT_FileStorageFileType DocumentType { get; set; }
        public int Pages { get; set; }
        public int DocumentID { get; set; }

        /// <summary>
        /// Needs the columns DocumentExtension, DocumentPath, DocumentName, DocumentType, Pages and
        /// DocumentID, or the DataRow indexer throws. DocumentID goes straight through
        /// Convert.ToInt32 with no null check, so a DBNull there throws rather than defaulting, and
        /// the whole GetFileList call then returns null.
        /// </summary>
        public void Load(DataRow dr)
        {
            DocumentExtension = Util.CheckForNullString(dr["DocumentExtension"]);
            DocumentPath = Util.CheckForNullString(dr["DocumentPath"]);
            DocumentName = Util.CheckForNullString(dr["DocumentName"]);
            // The value goes through GetDocumentType rather than a cast, so an unlisted number can
            // never reach callers as an undefined enum value.
            DocumentType = GetDocumentType(Util.CheckForNullInteger(dr["DocumentType"]));
            Pages = Util.CheckForNullInteger(dr["Pages"]);
            DocumentID = Convert.ToInt32(dr["DocumentID"]);
        }

        /// <summary>
        /// Maps a raw type number to a known file type. Zero and any number not listed become
        /// None, so new archive types are never cast blindly into the enum.
        /// </summary>
        public static FFT_FileStorageFileType GetDocumentType(int id)
        {
            switch (id)
            {
                case (int)FFT_FileStorageFileType.None:
                    return FFT_FileStorageFileType.None;
                case (int)FFT_FileStorageFileType.POD:
                    return FFT_FileStorageFileType.POD;
                case (int)FFT_FileStorageFileType.pdf:
                    return FFT_FileStorageFileType.pdf;
                case (int)FFT_FileStorageFileType.tachograph:
                    return FFT_FileStorageFileType.tachograph;
                case (int)FFT_FileStorageFileType.msp:
                    return FFT_FileStorageFileType.msp;
                case (int)FFT_FileStorageFileType.jpg:
                    return FFT_FileStorageFileType.jpg;
                case (int)FFT_FileStorageFileType.imageOfficeDocument:
                    return FFT_FileStorageFileType.imageOfficeDocument;
                case (int)FFT_FileStorageFileType.CMR:
                    return FFT_FileStorageFileType.CMR;
                case (int)FFT_FileStorageFileType.AssignmentList:
                    return FFT_FileStorageFileType.AssignmentList;
                case (int)FFT_FileStorageFileType.npod:
                    return FFT_FileStorageFileType.npod;
                case (int)FFT_FileStorageFileType.rfv:
                    return FFT_FileStorageFileType.rfv;
                default:
                    return FFT_FileStorageFileType.None;
            }
        }
    }
}
