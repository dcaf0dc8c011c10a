/*
 * Base for pollers that turn incoming files into stored attachments; subclasses implement DoWork.
 * GetOrderNumberAndFreightBill parses a file name into the ParseIdResult that the protected
 * SaveFile consumes. SaveFile stores the bytes through _fileStorageAccess and then registers them
 * through _pollerAccess, either as an assignment list or as a delivery attachment with a POD.
 * Per-poller settings such as OFF_Id, FST_Id and the file type come from the FileStorage model.
 * The helpers log errors and return null or do nothing instead of throwing.
 */
using Microsoft.Extensions.Logging;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;

namespace Cyritia.Main.FileStorage.PollerService.Pollers;

public abstract class PollerBase
{
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly Model.FileStorage _model;
    protected readonly Retriever.Core.IPollerAccess _pollerAccess;
    protected readonly Retriever.Core.IFileStorageAccess _fileStorageAccess;

    public abstract List<PollerAttachmentResult> DoWork();

    protected int OFF_Id => _model.OFF_Id;
    protected int FST_Id => _model.FST_Id;
    protected FFT_FileStorageFileType? FFT_Id => (FFT_FileStorageFileType)_model.FST_FFT_Id;
    public string FST_Name => _model.FST_Name;

    public SaveFileStorageFileResult SaveFile(int OFF_Id, string originalFileName, byte[] data, FileStorageFileTypes fileType, int FST_Id = 0, int FTT_Id = 0, int FFT_Id = 0, string path = null)
    {
        // Runs the async save on the thread pool and blocks for the result, so callers stay
        // synchronous.
        return Task.Run(() =>
        {
            return _fileStorageAccess.SaveFileAsync(OFF_Id, originalFileName, data, fileType, FST_Id, FTT_Id,
                FFT_Id, path);
        }).GetAwaiter()
          .GetResult();
    }

    public PollerBase(ICyritiaLogger cyritiaLogger, Retriever.Core.IPollerAccess pollerAccess, Retriever.Core.IFileStorageAccess fileStorageAccess, Model.FileStorage model)
    {
        _cyritiaLogger = cyritiaLogger;
        _pollerAccess = pollerAccess;
        _fileStorageAccess = fileStorageAccess;
        _model = model;
    }

    /// <summary>
    /// Returns null if anything throws, so one bad file does not stop a batch. FSF_Id and DEA_Id
    /// stay 0 when that step did not produce a record. A name that was not parsed stores nothing.
    /// </summary>
    protected PollerAttachmentResult? SaveFile(string fileName, byte[] data, ParseIdResult pr)
    {
        try
        {
            if (pr == null)
                return null;
            // A null save result or one without an id gives 0, which skips every registration
            // below.
            var fsf_id = SaveFile(OFF_Id, fileName, data, FileStorageFileTypes.AttachmentPoller, FFT_Id: _model.FST_FFT_Id)?.FSF_Id ?? 0;
            var dea_id = 0;
            // An assignment list id takes precedence: the file is registered as a list, dea_id
            // stays 0, and no delivery attachment or POD is made.
            if (fsf_id != 0 && !string.IsNullOrEmpty(pr!.AssignmentListId))
                _pollerAccess.RegisterAssignmentListById(OFF_Id, FST_Id, fsf_id, pr!.AssignmentListId!);
            else if (fsf_id != 0)
            {
                // A DEL_Id of 0 is passed as an empty reference text. Otherwise its digits are
                // used, so 345 becomes "345".
                dea_id = _pollerAccess.SaveDeliveryAttachment(OFF_Id, 0, pr!.DEL_Id, fsf_id, (int)FFT_Id!, "",
                    pr.DEL_Id != 0 ? pr.DEL_Id.ToString() : "", pr.FreightBill);
                // A POD is created only when the delivery attachment was actually saved.
                if (dea_id != 0)
                    _pollerAccess.CreateAndSavePodForFileStorageFileType(OFF_Id, dea_id, (int?)FFT_Id ?? 0,
                        pr.DEL_Id);
            }

            return new PollerAttachmentResult
            {
                FileName = fileName,
                FSF_Id = fsf_id,
                DEA_Id = dea_id,
                AssignmentListId = !string.IsNullOrEmpty(pr.AssignmentListId)
            };
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            return null;
        }
    }

    /// <summary>
    /// With freightBillNumberIsFirstValue true, "FB 12_345.pdf" splits into "FB12" and "345",
    /// giving freightBill "FB12" and DEL_Id 345. With false, "345_FB12" gives the same values. When
    /// the configured type is AssignmentList, the whole name without its extension becomes
    /// AssignmentListId. Returns null only if something throws.
    /// </summary>
    protected internal ParseIdResult? GetOrderNumberAndFreightBill(int OFF_Id, string fileName, bool freightBillNumberIsFirstValue)
    {
        try
        {
            fileName = Path.GetFileNameWithoutExtension(fileName);

            if (FFT_Id == FFT_FileStorageFileType.AssignmentList)
                return new ParseIdResult { AssignmentListId = fileName, FreightBill = string.Empty, DEL_Id = 0 };
            string[] splittedString = null;
            var DEL_Id = 0;
            var freightBill = "";

            if (fileName.Contains('_'))
            {
                // RemoveEmptyEntries drops empty parts, so "A__5" splits into just "A" and "5".
                // Inner spaces are stripped afterwards.
                splittedString = fileName.Split('_', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
                for (int i = 0; i < splittedString.Length; i++)
                {
                    splittedString[i] = splittedString[i].Replace(" ", "");
                }
            }
            else
                splittedString = new[] { fileName };

            if (splittedString != null && splittedString.Length > 0)
            {
                if (freightBillNumberIsFirstValue)
                {
                    freightBill = splittedString[0];
                    if (splittedString.Length > 1)
                        Int32.TryParse(splittedString[1], out DEL_Id);
                }
                else
                {
                    Int32.TryParse(splittedString[0], out DEL_Id);
                    if (splittedString.Length > 1)
                        freightBill = splittedString[1];
                }

                // The lookup runs only when no order id was parsed, and only a nonzero match
                // replaces DEL_Id.
                if (DEL_Id == 0 && !string.IsNullOrEmpty(freightBill))
                {
                    var id = _pollerAccess.GetMatchingOrdersForFreightBill(OFF_Id, freightBill);
                    if (id.GetValueOrDefault() != 0)
                        DEL_Id = id!.Value;
                }
            }

            return new ParseIdResult { FreightBill = freightBill, DEL_Id = DEL_Id };
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            return null;
        }
    }

    /// <summary>
    /// Tries an exclusive read-write open. Any exception, including a missing file or denied
    /// access, counts as locked.
    /// </summary>
    protected static bool IsFileLocked(string filename)
    {
        try
        {
            using (var stream = new FileStream(filename, FileMode.Open, FileAccess.ReadWrite, FileShare.None)) { }
        }
        catch
        {
            return true;
        }

        return false;
    }

    /// <summary>
    /// Moves the file into a "Failed" subfolder of sourceFolderPath, creating the folder if needed,
    /// with a timestamp added before the extension. The move is skipped, leaving the file in place,
    /// when the source is gone or the target name exists. Errors are logged and written to the
    /// console, never rethrown.
    /// </summary>
    protected void MoveFileToFailFolder(string sourceFolderPath, string filePath)
    {
        try
        {
            var filename = Path.GetFileNameWithoutExtension(filePath);
            var extension = Path.GetExtension(filePath);
            var failedFolder = Path.Combine(sourceFolderPath, "Failed");
            // "ff" gives hundredths of a second, so a second move of the same name within one
            // hundredth finds the target taken and is skipped.
            var now = Time.Now.ToString("yyyyMMddHHmmssff");

            if (!Directory.Exists(failedFolder))
            {
                Directory.CreateDirectory(failedFolder);
            }

            var dest = Path.Combine(failedFolder, filename + "_" + now + extension);
            if (File.Exists(filePath) && !File.Exists(dest))
            {
                File.Move(filePath, dest);
            }

        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
            Console.WriteLine($"Attachment name={filePath} Error moving to failed folder");
        }
    }
}
