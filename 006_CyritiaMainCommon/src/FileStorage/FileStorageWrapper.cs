/*
 * Fronts an IFileStorageAccess with logging and paired sync and async methods for fetching,
 * saving, copying, deleting, moving and cleaning stored files, plus a fetch-and-open flow. Each
 * synchronous method logs a debug line with a stack trace and then blocks on its async twin
 * through Task.Run. Initialize must be called after construction, because every storage call goes
 * through _fileStorageAccess. GetAndOpenRunFileAsync chains GetFileAsync, a temp-file write and a
 * shell launch, turning each failure into a GetFileStatus plus a message from TerminologyProvider.
 */
using NodaTime.Extensions;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Diagnostics;
using static Cyritia.Main.Common.FileStorage.FileStorageWrapper;

namespace Cyritia.Main.Common.FileStorage;

[ClassAccess(AOB_AccessObject.FileRetriever)]
public class FileStorageWrapper : IFileStorageWrapper
{
    /// <summary>
    /// Set only by Initialize and null until then, so any storage call made before Initialize
    /// throws a NullReferenceException.
    /// </summary>
    protected IFileStorageAccess _fileStorageAccess;
    private readonly ICyritiaLogger _cyritiaLogger;

    public FileStorageWrapper(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    /// <summary>
    /// Must run before any file operation; calling it again swaps the access object for all later
    /// calls.
    /// </summary>
    public void Initialize( IFileStorageAccess fileStorageAccess)
    {
        _fileStorageAccess = fileStorageAccess;
    }

    // synchronous wrapper
    public FileStorageResult GetAndOpenRunFile(int OFF_Id, int FSF_Id)
    {
        // The message is passed as a lambda, so the string and its stack trace are built only if
        // the logger invokes it.
        _cyritiaLogger.LogDebug(() => $"[FileStorage] GetAndOpenRunFile OFF_Id={OFF_Id} FSF_Id={FSF_Id}\n{new StackTrace(true)}");
        // Task.Run starts the async work on the thread pool, so its continuations do not need the
        // blocked caller's synchronization context; GetResult rethrows the original exception
        // instead of an AggregateException.
        return Task.Run(() => GetAndOpenRunFileAsync(OFF_Id, FSF_Id)).GetAwaiter().GetResult();
    }

    // asynchronous 
    public async Task<FileStorageResult> GetAndOpenRunFileAsync(int OFF_Id, int FSF_Id)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] GetAndOpenRunFileAsync OFF_Id={OFF_Id} FSF_Id={FSF_Id}\n{new StackTrace(true)}");
        FileStorageResult ret = new FileStorageResult();
        try
        {
            var status = await GetAndOpenFileInternal(OFF_Id, FSF_Id);
            ret.Status = status;
            // The message is looked up for every status, Success included.
            ret.Message = GetTerminology(status);
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
            ret.Exception = ex;
            // Message stays null on this path, so the text comes only from the exception.
            ret.Status=GetFileStatus.Exception;
        }
        return ret;
    }

    private async Task<GetFileStatus> GetAndOpenFileInternal(int OFF_Id, int FSF_Id)
    {
        // An FSF_Id of 0 is rejected before any storage call.
        if (FSF_Id == 0)
            return GetFileStatus.FileStorageIdZero;

        // No file name or data is passed, so the access object receives null for both.
        var fileStorage = await GetFileAsync(OFF_Id, FSF_Id);
        if (fileStorage == null)
            return GetFileStatus.FileStorageReturnedNull;

        if (fileStorage.Data == null || fileStorage.Data.Length == 0)
            return GetFileStatus.FileStorageReturnedNoData;

        // An empty name means the write failed; SaveDataToTempFile logs and swallows its own
        // exceptions.
        string tempFileName = SaveDataToTempFile(fileStorage);
        if (string.IsNullOrEmpty(tempFileName))
            return GetFileStatus.FailedToSaveFileToDisk;

        if (!StartImageProcess(tempFileName))
            return GetFileStatus.FailedToStartImageProcess;

        return GetFileStatus.Success;
    }

    private string SaveDataToTempFile(FileStorageData f)
    {
        try
        {
            // Replace removes every occurrence of the extension text, and then each invalid
            // character becomes an underscore: with extension .pdf, a:b?.pdf becomes a_b_. An
            // empty or null FileExtension makes Replace throw, and the catch turns that into an
            // empty result.
            string fileName = f.FileName.Replace(f.FileExtension, string.Empty);
            fileName = string.Join("_", fileName.Split(Path.GetInvalidFileNameChars()));
            // A name left empty or blank, e.g. a file named only .pdf, gets a random name instead.
            if (string.IsNullOrWhiteSpace(fileName))
                fileName = Path.GetRandomFileName();
            string tempFileName;
            // A random non-negative suffix makes repeated opens of one file unlikely to reuse a
            // path: report.pdf drawing 42 becomes report_42.pdf in the temp folder.
            Random r = new Random();
            int rInt = r.Next();
            tempFileName = Path.Combine(Path.GetTempPath(), fileName + "_" + rInt + f.FileExtension);
            // Overwrites any file already at that path.
            File.WriteAllBytes(tempFileName, f.Data);
            return tempFileName;
        }
        catch (Exception x)
        {
            _cyritiaLogger.LogError(x);
            return string.Empty;
        }
    }
    private bool StartImageProcess(string tempFileName)
    {
        try
        {
            // If the file does not exist, no process starts and true is still returned.
            if (File.Exists(tempFileName))
            {
                Process p = new Process();
                p.StartInfo.FileName = tempFileName;
                p.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                // Shell execution lets the data file open through the application associated with
                // its extension.
                p.StartInfo.UseShellExecute = true;
                p.Start();
            }
            return true;
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex);
            return false;
        }
    }

    private static string GetTerminology(GetFileStatus fileResult)
    {
        // A value outside the enum maps to an empty message.
        return fileResult switch
        {
            GetFileStatus.Success => TerminologyProvider.GetTerminology("FSF_MSG_Success"),
            GetFileStatus.FileStorageIdZero => TerminologyProvider.GetTerminology("FSF_MSG_FileStorageIdZero"),
            GetFileStatus.FileStorageReturnedNull => TerminologyProvider.GetTerminology("FSF_MSG_FileStorageReturnedNull"),
            GetFileStatus.FileStorageReturnedNoData => TerminologyProvider.GetTerminology("FSF_MSG_FileStorageReturnedNoData"),
            GetFileStatus.FailedToSaveFileToDisk => TerminologyProvider.GetTerminology("FSF_MSG_FailedToSaveFileToDisk"),
            GetFileStatus.FailedToStartImageProcess => TerminologyProvider.GetTerminology("FSF_MSG_FailedToStartImageProcess"),
            GetFileStatus.Exception => TerminologyProvider.GetTerminology("FSF_MSG_Exception"),
            _ => string.Empty
        };
    }

    // synchronous wrapper
    public FileStorageData? GetFile(int OFF_Id, int FSF_Id, string? fileName = null, byte[]? data = null)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] GetFile OFF_Id={OFF_Id} FSF_Id={FSF_Id} fileName={fileName}\n{new StackTrace(true)}");
        return Task.Run(() => GetFileAsync(OFF_Id, FSF_Id, fileName, data)).GetAwaiter().GetResult();
    }

    // asynchronous 
    public async Task<FileStorageData?> GetFileAsync(int OFF_Id, int FSF_Id, string? fileName = null, byte[]? data = null)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] GetFileAsync OFF_Id={OFF_Id} FSF_Id={FSF_Id} fileName={fileName}\n{new StackTrace(true)}");
        // fileName and data go to the access object unchanged.
        return await _fileStorageAccess.GetFileAsync(OFF_Id, FSF_Id,fileName, data);
    }


    // synchronous wrapper
    public SaveFileStorageFileResult SaveFile(int OFF_Id, string orignalFileName, byte[] data, FileStorageFileTypes fileType, int FST_Id = 0, int FTT_Id = 0, int FFT_Id = 0, string? path = null)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] SaveFile OFF_Id={OFF_Id} fileName={orignalFileName} fileType={fileType}\n{new StackTrace(true)}");
        return Task.Run(() => SaveFileAsync(OFF_Id, orignalFileName, data, fileType, FST_Id, FTT_Id, FFT_Id, path)).GetAwaiter().GetResult();
    }
    public async Task<SaveFileStorageFileResult> SaveFileAsync(int OFF_Id, string originalFilename, byte[] data, FileStorageFileTypes fileType, int FST_Id = 0, int FTT_Id = 0, int FFT_Id = 0, string? path = null)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] SaveFileAsync OFF_Id={OFF_Id} fileName={originalFilename} fileType={fileType}\n{new StackTrace(true)}");
        // Zero ids and a null path are forwarded as given.
        return await _fileStorageAccess.SaveFileAsync(OFF_Id, originalFilename, data, fileType, FST_Id, FTT_Id, FFT_Id, path);
    }

    // synchronous wrapper
    public SaveFileStorageFileResult CopyFile(int OFF_Id, int FSF_Id, string? fileName = null)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] CopyFile OFF_Id={OFF_Id} FSF_Id={FSF_Id} fileName={fileName}\n{new StackTrace(true)}");
        return Task.Run(() => CopyFileAsync(OFF_Id, FSF_Id, fileName)).GetAwaiter().GetResult();
    }

    // asynchronous 
    public async Task<SaveFileStorageFileResult> CopyFileAsync(int OFF_Id, int FSF_Id, string? fileName = null)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] CopyFileAsync OFF_Id={OFF_Id} FSF_Id={FSF_Id} fileName={fileName}\n{new StackTrace(true)}");
        return await _fileStorageAccess.CopyFileAsync(OFF_Id, FSF_Id, fileName);
    }

    // synchronous wrapper
    public bool DeleteFile(int OFF_Id, int FSF_Id)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] DeleteFile OFF_Id={OFF_Id} FSF_Id={FSF_Id}\n{new StackTrace(true)}");
        return Task.Run(() => DeleteFileAsync(OFF_Id, FSF_Id)).GetAwaiter().GetResult();
    }

    // asynchronous 
    public async Task<bool> DeleteFileAsync(int OFF_Id, int FSF_Id)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] DeleteFileAsync OFF_Id={OFF_Id} FSF_Id={FSF_Id}\n{new StackTrace(true)}");
        return await _fileStorageAccess.DeleteFileAsync(OFF_Id, FSF_Id);
    }

    // synchronous wrapper
    public bool MoveFile(int OFF_Id, int FSF_Id, FTT_FileStorageType FTT_Id)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] MoveFile OFF_Id={OFF_Id} FSF_Id={FSF_Id} FTT_Id={FTT_Id}\n{new StackTrace(true)}");
        return Task.Run(() => MoveFileAsync(OFF_Id, FSF_Id, FTT_Id)).GetAwaiter().GetResult();
    }

    // asynchronous 
    public async Task<bool> MoveFileAsync(int OFF_Id, int FSF_Id, FTT_FileStorageType FTT_Id)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] MoveFileAsync OFF_Id={OFF_Id} FSF_Id={FSF_Id} FTT_Id={FTT_Id}\n{new StackTrace(true)}");
        return await _fileStorageAccess.MoveFileAsync(OFF_Id, FSF_Id, FTT_Id);
    }

    // synchronous wrapper
    public bool CleanEDIFiles(int OFF_Id, DateTime untilDate)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] CleanEDIFiles OFF_Id={OFF_Id} untilDate={untilDate}\n{new StackTrace(true)}");
        return Task.Run(() => CleanEDIFilesAsync(OFF_Id, untilDate)).GetAwaiter().GetResult();
    }

    // asynchronous 
    public async Task<bool> CleanEDIFilesAsync(int OFF_Id, DateTime untilDate)
    {
        _cyritiaLogger.LogDebug(() => $"[FileStorage] CleanEDIFilesAsync OFF_Id={OFF_Id} untilDate={untilDate}\n{new StackTrace(true)}");
        return await _fileStorageAccess.CleanEDIFilesAsync(OFF_Id, untilDate);
    }

    /// <summary>
    /// Outcome of GetAndOpenRunFileAsync: status, localized message and any caught exception.
    /// </summary>
    public record FileStorageResult
    {
        public GetFileStatus Status { get; set; }
        public string? Message { get; set; }
        public Exception? Exception { get; set; }
        /// <summary>
        /// A null Message concatenates as empty, so a result with only an exception yields a
        /// newline followed by the exception text.
        /// </summary>
        public string? MessageAndException => Exception != null ? this.Message + "\n" + Exception.ToString() : this.Message;
    }

    /// <summary>
    /// Success is 0, the enum default, so a new FileStorageResult reads Success until Status is
    /// set.
    /// </summary>
    public enum GetFileStatus
    {
        Success,
        FileStorageIdZero,
        FileStorageReturnedNull,
        FileStorageReturnedNoData,
        FailedToSaveFileToDisk,
        FailedToStartImageProcess,
        Exception
    }
}
