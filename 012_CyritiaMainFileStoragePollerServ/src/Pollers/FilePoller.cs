/*
 * Imports the files in a storage's source folder. Each eligible file is read, its ids are parsed
 * from the file name, the bytes are saved through the base class, and on success the file is
 * deleted. Files that fail to import stay in the folder and are retried on the next pass. A file
 * that imported but could not be deleted is remembered in a per-instance set and skipped from then
 * on, so it is not imported twice while this poller exists.
 */
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.IO;

namespace Cyritia.Main.FileStorage.PollerService.Pollers
{
    public class FilePoller : PollerBase
    {
        protected string _sourceFolderPath;
        /// <summary>
        /// Comes from FST_MatchByFreightBillNumber and is passed to the file-name parser for every
        /// file.
        /// </summary>
        protected bool _freightBillIsFirstValue;
        /// <summary>
        /// Holds full paths of imported files whose delete failed; it lives only as long as this
        /// poller object.
        /// </summary>
        private readonly HashSet<string> _filesImportedButDeleteImpossible = new();

        public FilePoller(ICyritiaLogger cyritiaLogger, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess, Model.FileStorage model) : base(cyritiaLogger, pollerAccess, fileStorageAccess, model)
        {
            _sourceFolderPath = model.FST_SourceFolder;
            _freightBillIsFirstValue = model.FST_MatchByFreightBillNumber;
        }

        public override List<PollerAttachmentResult> DoWork()
        {
            try
            {
                // A missing folder setting gives an empty list, not null, and is logged again on
                // every pass.
                if (string.IsNullOrEmpty(_sourceFolderPath))
                {
                    _cyritiaLogger.LogInformation("Source folder path is not configured for " + FST_Name + ".");
                    return new List<PollerAttachmentResult>();
                }
                // Reads only the top level of the folder. A folder that does not exist throws, and
                // the catch returns null.
                string[] filePaths = Directory.GetFiles(_sourceFolderPath);

                List<PollerAttachmentResult> resultList = new();
                foreach (string filePath in filePaths)
                {
                    Console.WriteLine("Getting file " + filePath);

                    string filenameWithoutExtension = Path.GetFileNameWithoutExtension(filePath);
                    string extension = Path.GetExtension(filePath);

                    // Skips Thumbs files with any extension, .tmp files and locked files. They
                    // stay in place and are checked again on the next pass.
                    if (string.Equals(filenameWithoutExtension, "THUMBS", StringComparison.OrdinalIgnoreCase) ||
                        string.Equals(extension, ".TMP", StringComparison.OrdinalIgnoreCase) ||
                        IsFileLocked(filePath))
                    {
                        continue;
                    }

                    PollerAttachmentResult saveResult = SaveFile(filePath, _freightBillIsFirstValue);
                    if (saveResult?.FileCreated == true)
                    {
                        if (saveResult.AssignmentListId)
                        {
                            Console.WriteLine($"Created assignmentList, FSF_Id={saveResult?.FSF_Id}");
                        }
                        else
                        {
                            Console.WriteLine($"Created attachment DEA_Id={saveResult?.DEA_Id}, FSF_Id={saveResult?.FSF_Id}");
                        }
                    }
                    else
                    {
                        Console.WriteLine("Import failed, leave in folder");
                    }
                    // Null entries can be added here, either for a remembered path or for a failed
                    // save.
                    resultList.Add(saveResult);
                }
                return resultList;
            }
            catch (Exception ex)
            {
                // An exception on one file ends the whole pass, so the files after it wait for the
                // next pass.
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
        }

        protected PollerAttachmentResult SaveFile(string filePath, bool freightBillIsFirstValue)
        {
            // Returns before the file is read, so a remembered file is neither read nor saved
            // again.
            if (_filesImportedButDeleteImpossible.Contains(filePath))
            {
                return null;
            }

            string fileName = Path.GetFileName(filePath);
            byte[] fileContents = File.ReadAllBytes(filePath);

            ParseIdResult freightBillNumberAndOptionalOptimalId = GetOrderNumberAndFreightBill(OFF_Id, fileName, freightBillIsFirstValue);

            PollerAttachmentResult createResult = SaveFile(fileName, fileContents, freightBillNumberAndOptionalOptimalId);

            if (createResult?.FileCreated == true)
            {
                try
                {
                    File.Delete(filePath);
                    _filesImportedButDeleteImpossible.Remove(filePath);
                }
                catch
                {
                    // A later file created at the same path is also skipped while this poller
                    // exists.
                    _filesImportedButDeleteImpossible.Add(filePath);
                }
            }
            return createResult;
        }
    }
}
