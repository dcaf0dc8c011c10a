/*
 * Imports documents listed in an Opto archive database into file storage. Each DoWork call, at
 * most once a minute, asks the provider for documents newer than a watermark id. It saves one file
 * record per page, then links each page either to an order, as a delivery attachment with a POD,
 * or to an assignment list. The watermark is written as a file storage attribute after each
 * document's pages are handled, and it is reread when the cache is empty.
 */
using Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.IO;

namespace Cyritia.Main.FileStorage.PollerService.Pollers
{
    public class CyraroOptoPoller : PollerBase
    {
        /// <summary>
        /// The constructor reads this property, so an override must not depend on subclass fields,
        /// which are not yet set while the base constructor runs.
        /// </summary>
        protected virtual string IndexTableName { get { return "tDocumentIndexdocCC"; } }
        /// <summary>
        /// Starts one day in the past so that the first DoWork call passes the 60-second throttle.
        /// </summary>
        private DateTime _lastRunTime = AdjustedTime.Time.Now.AddDays(-1);
        private readonly ICyraroOptoPollerDatabaseProvider _cyraroOptoFileProvider;

        public CyraroOptoPoller(ICyritiaLogger cyritiaLogger, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess, ICyraroOptoPollerDatabaseProvider cyraroOptoFileProvider, Model.FileStorage model) : base(cyritiaLogger, pollerAccess, fileStorageAccess, model)
        {
            _cyraroOptoFileProvider = cyraroOptoFileProvider;
            _cyraroOptoFileProvider.SetConfigurationData(model.FST_PollerSettings, IndexTableName);
        }

        private int? __latestSavedOptoDocumentID = null;
        /// <summary>
        /// Lazily loaded watermark. A missing attribute becomes 0, so the first query asks for
        /// every document after id 0.
        /// </summary>
        private int? LatestSavedOptoDocumentID
        {
            get
            {
                if (__latestSavedOptoDocumentID == null)
                {
                    __latestSavedOptoDocumentID = _pollerAccess.GetFileStorageAttribute(OFF_Id, FST_Id, "LatestSavedOptoDocumentID");

                    if (__latestSavedOptoDocumentID == null)
                    {
                        __latestSavedOptoDocumentID = 0;
                    }
                }
                return __latestSavedOptoDocumentID;
            }
            set
            {
                // The cache changes only when the save succeeds. On failure the next query uses
                // the old watermark, and the same documents come back again.
                if (_pollerAccess.SetFileStorageAttribute(OFF_Id, FST_Id, "LatestSavedOptoDocumentID", value))
                {
                    __latestSavedOptoDocumentID = value;
                }
            }
        }

        public override List<PollerAttachmentResult> DoWork()
        {
            try
            {
                // Worker calls DoWork about every five seconds, so this check limits the archive
                // query to once a minute. A skipped call returns null.
                if ((AdjustedTime.Time.Now.Subtract(_lastRunTime)).TotalSeconds < 60)
                {
                    Console.WriteLine("... only " + (AdjustedTime.Time.Now.Subtract(_lastRunTime)).TotalSeconds.ToString("n") + " sec since last run - skipping");
                    return null;
                }
                Console.WriteLine("... doing work");
                // The time is stamped before the query, so a query that throws also waits a full
                // minute before it is tried again.
                _lastRunTime = AdjustedTime.Time.Now;
                List<CyraroOptoPollerDatabaseFileData> fileList = _cyraroOptoFileProvider.GetFileList(LatestSavedOptoDocumentID);
                if (fileList == null)
                {
                    return null;
                }

                List<PollerAttachmentResult> resultList = new();
                foreach (CyraroOptoPollerDatabaseFileData file in fileList)
                {
                    string documentExtension = file.DocumentExtension;
                    string path = file.DocumentPath;
                    string documentName = file.DocumentName;
                    FFT_FileStorageFileType docType = file.DocumentType;

                    int pages = file.Pages;
                    // Pages are numbered from 1. A document with 0 pages saves nothing, but the
                    // watermark still moves past it.
                    for (int i = 1; i <= pages; i++)
                    {
                        string zeros;
                        // POD and Other need a non-empty document name. Any other type, apart from
                        // AssignmentList, produces no file.
                        if ((docType == FFT_FileStorageFileType.POD || docType == FFT_FileStorageFileType.Other)
                                && !string.IsNullOrEmpty(documentName))
                        {
                            zeros = "00000";
                            // The page number is padded to one digit more than the page count has.
                            // With pages=12 and i=3, nofChars is 2-1+1=2, giving "003"; with i=12
                            // it is 1, giving "012". Counts of six or more digits make nofChars
                            // exceed five, and Substring throws into the outer catch.
                            int nofChars = pages.ToString().Length - i.ToString().Length + 1;
                            string filePath = path + zeros.Substring(0, nofChars) + i.ToString() + "." + documentExtension;
                            // A name that is not numeric leaves delId at 0.
                            int.TryParse(documentName, out int delId);

                            // With no backslash, LastIndexOf gives -1 and the whole path is used
                            // as the name.
                            string name = filePath.Substring(filePath.LastIndexOf('\\') + 1);
                            // Both records are saved before delId and deaId are checked. A zero
                            // skips only the POD and the result entry.
                            int fsfId = _pollerAccess.SaveFileStorageFile(OFF_Id, 0, FST_Id, (int)docType, name, filePath);
                            int deaId = _pollerAccess.SaveDeliveryAttachment(OFF_Id, 0, delId, fsfId, (int)docType, "", delId.ToString(), "", false);
                            if (deaId == 0 || delId == 0)
                            {
                                continue;
                            }
                            _pollerAccess.CreateAndSavePodForDeliveryAttachment(OFF_Id, deaId, delId);
                            resultList.Add(new PollerAttachmentResult { FileName = file.DocumentName, DEA_Id = deaId, FSF_Id = fsfId });
                        }
                        else if (docType == FFT_FileStorageFileType.AssignmentList)
                        {
                            zeros = "00000";
                            int nofChars = pages.ToString().Length - i.ToString().Length + 1;
                            string filePath = path + zeros.Substring(0, nofChars) + i.ToString() + "." + documentExtension;
                            string name = Path.GetFileName(filePath);
                            int fsfId = _pollerAccess.SaveFileStorageFile(OFF_Id, 0, FST_Id, (int)docType, name, filePath);
                            // The result is added whether or not registration returned an id; only
                            // the log line depends on success.
                            int assignmentListId = _pollerAccess.RegisterAssignmentListById(OFF_Id, FST_Id, fsfId, documentName);
                            if (assignmentListId != 0)
                            {
                                _cyritiaLogger.LogInformation("Saved document " + documentName + " @ " + filePath);
                            }
                            resultList.Add(new PollerAttachmentResult { FileName = file.DocumentName, DEA_Id = 0, FSF_Id = fsfId });
                        }
                    }

                    // Advances per document, so an exception part way through leaves that document
                    // to be fetched again on the next run.
                    LatestSavedOptoDocumentID = file.DocumentID;
                }
                return resultList;
            }
            catch (Exception ex)
            {
                // Results gathered so far are dropped, but the watermark keeps every document that
                // finished before the error.
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
        }
    }
}
