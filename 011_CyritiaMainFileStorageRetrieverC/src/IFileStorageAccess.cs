using System;
using System.Threading.Tasks;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.FileStorage.Retriever.Core;

public interface IFileStorageAccess
{

    /// <summary>
    ///  Copy a file in file storage
    /// </summary>
    /// <param name="OFF_Id">Office Id</param>
    /// <param name="FSF_Id">Id of the file storage file to copy</param>
    /// <param name="fileName">File name to use when saving</param>
    Task<SaveFileStorageFileResult> CopyFileAsync(int OFF_Id, int FSF_Id,
        string fileName = null);

    /// <summary>
    ///  Delete a file in file storage
    /// </summary>
    /// <param name="OFF_Id">Office</param>
    /// <param name="FSF_Id">Id of file</param>
    /// <returns>True if successful</returns>
    Task<bool> DeleteFileAsync(int OFF_Id, int FSF_Id);


    /// <summary>
    /// Get a file from file storage
    /// </summary>
    /// <param name="OFF_Id">Office Id</param>
    /// <param name="FSF_Id">Id of the file storage file to get</param>
    /// <param name="originalFileName">Low case original file name if/when this is different than the file name stored in the database</param>
    Task<FileStorageData> GetFileAsync(int OFF_Id, int FSF_Id,
        string originalFileName = null, byte[] data = null);

    /// <summary>
    ///  Save a file in file storage
    /// </summary>
    /// <param name="OFF_Id">OFF_Id</param>
    /// <param name="originalFileName">File name</param>
    /// <param name="data">File data</param>
    /// <param name="fileType">File type</param>
    /// <param name="FST_Id">File storage type</param>
    /// <param name="FTT_Id">File storage transfer type</param>
    /// <param name="FFT_Id">File type</param>
    /// <param name="path">To specifically select (part of) the path to use</param>
    /// <param name="FSF_Id_UpdateDataWhenMoving">File storage file id to update data when moving OCR files from local storage to other locations.</param>
    /// <param name="noDatabaseFallback">When true, a failed file write returns IsSaved = false instead of saving to the database.</param>
    Task<SaveFileStorageFileResult> SaveFileAsync(int OFF_Id, string originalFileName, byte[] data,
        FileStorageFileTypes fileType, int FST_Id = 0, int FTT_Id = 0, int FFT_Id = 0, string path = null,
        int FSF_Id_UpdateDataWhenMoving = 0, bool noDatabaseFallback = false);

    /// <summary>
    /// Clean EDI files
    /// </summary>
    /// <param name="OFF_Id">Office Id</param>
    /// <param name="untilDate">Delete files created until this date</param>
    /// <returns>True if successful</returns>
    Task<bool> CleanEDIFilesAsync(int OFF_Id, DateTime untilDate);

    /// <summary>
    /// Moves a stored file to another storage type; the result reports whether the move succeeded.
    /// </summary>
    Task<bool> MoveFileAsync(int OFF_Id, int FSF_Id, FTT_FileStorageType FTT_Id);
}
