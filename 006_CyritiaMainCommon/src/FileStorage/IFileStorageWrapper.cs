/*
 * Contract for stored files addressed by an OFF_Id and an FSF_Id. It covers saving, fetching,
 * copying, moving, deleting and opening a file to run it, and cleaning EDI files up to a date.
 * Each operation comes as a blocking method and a Task-returning twin with the same parameters, so
 * callers choose by context. Initialize receives an IFileStorageAccess, and a small cache factory
 * sits beside the contract.
 */
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using System;
using System.Threading.Tasks;

namespace Cyritia.Main.Common.FileStorage
{
    public interface IFileStorageWrapper
    {
        SaveFileStorageFileResult CopyFile(int OFF_Id, int FSF_Id, string fileName = null);
        Task<SaveFileStorageFileResult> CopyFileAsync(int OFF_Id, int FSF_Id, string fileName = null);
        bool DeleteFile(int OFF_Id, int FSF_Id);
        Task<bool> DeleteFileAsync(int OFF_Id, int FSF_Id);
        FileStorageWrapper.FileStorageResult GetAndOpenRunFile(int OFF_Id, int FSF_Id);
        Task<FileStorageWrapper.FileStorageResult> GetAndOpenRunFileAsync(int OFF_Id, int FSF_Id);

        /// <summary>
        /// fileName and data are optional and default to null.
        /// </summary>
        FileStorageData GetFile(int OFF_Id, int FSF_Id, string fileName = null, byte[] data = null);
        Task<FileStorageData> GetFileAsync(int OFF_Id, int FSF_Id, string fileName = null, byte[] data = null);

        void Initialize(IFileStorageAccess fileStorageAccess);
        /// <summary>
        /// The target storage type is the FTT_FileStorageType enum here, while SaveFile takes
        /// FTT_Id as a plain int that defaults to 0.
        /// </summary>
        bool MoveFile(int OFF_Id, int FSF_Id, FTT_FileStorageType FTT_Id);
        Task<bool> MoveFileAsync(int OFF_Id, int FSF_Id, FTT_FileStorageType FTT_Id);
        SaveFileStorageFileResult SaveFile(int OFF_Id, string orignalFileName, byte[] data, FileStorageFileTypes fileType, int FST_Id = 0, int FTT_Id = 0, int FFT_Id = 0, string path = null);
        Task<SaveFileStorageFileResult> SaveFileAsync(int OFF_Id, string originalFilename, byte[] data, FileStorageFileTypes fileType, int FST_Id = 0, int FTT_Id = 0, int FFT_Id = 0, string path = null);
        bool CleanEDIFiles(int OFF_Id, DateTime untilDate);
        Task<bool> CleanEDIFilesAsync(int OFF_Id, DateTime untilDate);
    }

    /// <summary>
    /// Parameterless factory that returns a SingleFileStorageCache.
    /// </summary>
    public interface ISingleFileStorageCacheFactory
    {
        SingleFileStorageCache Create();
    }
}
