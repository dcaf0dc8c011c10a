/*
 * Moves stored files between a file-record store and pluggable storage providers. Each record
 * carries a storage type id (FTT) and a file storage source id (FST). GetDataStorageProvider turns
 * those ids, plus per-office system settings, into a provider, or into null when none applies.
 * Saving writes the bytes to the provider and then stores a record with the relative path; the
 * bytes are kept on the record itself when the provider is DatabaseStorage, or when a write fails
 * and fallback is allowed. Reading, copying, moving and deleting all load the record first and
 * then resolve the provider from the ids stored on it.
 */
using Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Threading.Tasks;

namespace Cyritia.Main.FileStorage.Retriever.Core
{
    public class FileStorageAccess : IFileStorageAccess
    {
        protected readonly IAbsoluteFilePathReaderFactory _absoluteFilePathReaderFactory;

        protected readonly IBraroLixReaderFactory _braroLixReaderFactory;

        protected readonly IBlobStorageFactory _blobStorageFactory;

        protected readonly IFileStorageFactory _fileStorageFactory;
        /// <summary>
        /// Both fields get the same constructor argument; reads and deletes use
        /// _retrieverDataAccess, while SaveFileAsync writes records through
        /// _serverFileStorageFiles.
        /// </summary>
        protected readonly IFileStorageFiles _serverFileStorageFiles;
        protected readonly IFileStorageFiles _retrieverDataAccess;

        private readonly IFileStorageSettingsProvider _fileStorageSettingsProvider;
        private readonly IAzureFileStorageConfigurationData _azureFileStorageConfigurationData;

        public FileStorageAccess(IAbsoluteFilePathReaderFactory absoluteFilePathReaderFactory,
            IBraroLixReaderFactory braroLixReaderFactory,
            IBlobStorageFactory blobStorageFactory,
            IFileStorageFactory fileStorageFactory,
            IFileStorageFiles retrieverDataAccess,
            IFileStorageSettingsProvider fileStorageSettingsProvider,
            IAzureFileStorageConfigurationData azureFileStorageConfigurationData)
        {
            _retrieverDataAccess = retrieverDataAccess;
            _absoluteFilePathReaderFactory = absoluteFilePathReaderFactory;
            _braroLixReaderFactory = braroLixReaderFactory;
            _blobStorageFactory = blobStorageFactory;
            _fileStorageFactory = fileStorageFactory;
            _fileStorageSettingsProvider = fileStorageSettingsProvider;
            _azureFileStorageConfigurationData = azureFileStorageConfigurationData;
            _serverFileStorageFiles = retrieverDataAccess;
        }

        /// <summary>
        /// Maps a storage type id to a provider. System settings for the office are loaded on every
        /// call because the file and blob branches need its path or connection string. The Azure
        /// values are read null-conditionally, so a missing configuration object gives null strings
        /// instead of throwing. The int is cast to FTT_FileStorageType, so an id with no matching
        /// case, including 0, returns null.
        /// </summary>
        IDataStorage? GetDataStorageProvider(int OFF_Id, int FTT_Id)
        {
            var systemInfo = _fileStorageSettingsProvider.GetSystemInfo(OFF_Id);
            var azureConnectionString = _azureFileStorageConfigurationData?.AzureConnectionString;
            var azureStorageAccountName = _azureFileStorageConfigurationData?.AzureStorageAccountName;
            var azureContainerName = _azureFileStorageConfigurationData?.AzureContainerName;

            switch ((Model.Tables.FTT_FileStorageType)FTT_Id)
            {
                case FTT_FileStorageType.Database:
                    return new DatabaseStorage(); // data is stored in the database, so it cannot be retrieved through this provider
                case FTT_FileStorageType.FileStorage:
                    return _fileStorageFactory.Create(systemInfo.SYS_FileStoragePath);
                case FTT_FileStorageType.BlobStorage:
                    return _blobStorageFactory.Create(systemInfo.SYS_BlobStorageConnectionString, azureConnectionString, azureStorageAccountName, azureContainerName);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Resolves the provider for a file record. A nonzero FTT_Id takes precedence and FST_Id is
        /// then ignored; otherwise a nonzero FST_Id picks a reader by the source's FST_ReaderClass,
        /// matched case-sensitively. Both ids zero, or an unknown class name, give null. Example:
        /// FTT_Id 0 and FST_Id 7, where source 7 has reader class "" and the office has
        /// SYS_FTT_Id_Poller set, delegates to the two-argument overload with the poller's type.
        /// </summary>
        IDataStorage? GetDataStorageProvider(int OFF_Id, int FTT_Id, int FST_Id)
        {            
            if (FTT_Id != 0)
            {
                return GetDataStorageProvider(OFF_Id, FTT_Id);
            }    

            if (FST_Id != 0)
            {
                var fileStorageInfo = _fileStorageSettingsProvider.GetFileStorageInfo(OFF_Id, FST_Id);
                switch (fileStorageInfo.FST_ReaderClass)
                {
                    case "BraroLixReader":
                        return _braroLixReaderFactory.Create(fileStorageInfo.FST_ReaderSettings); // data is stored within the file system
                    case "AbsoluteFilePathReader":
                        return _absoluteFilePathReaderFactory.Create(fileStorageInfo.FST_ReaderSettings); // data is stored within the file system
                    // With an empty reader class, the office's poller storage type decides; a null
                    // class name does not match this case and falls to default instead.
                    case "":
                        var systemInfo = _fileStorageSettingsProvider.GetSystemInfo(OFF_Id);
                        if (systemInfo.SYS_FTT_Id_Poller != 0)
                        {
                            return GetDataStorageProvider(OFF_Id, systemInfo.SYS_FTT_Id_Poller); // check the apropriate storage based on the system settings                               
                        }
                        return null;
                    default:
                        return null;
                }
                
            };

            return null;
        }

        /// <summary>
        /// Duplicates a stored file. Bytes and name come from GetFileAsync, and an optional
        /// fileName overrides the stored name. The copy reuses the source record's FST and FTT ids,
        /// so it is stored in the same kind of storage. No path or record id is passed, so
        /// SaveFileAsync generates a fresh path and uses record id 0.
        /// </summary>
        public async Task<SaveFileStorageFileResult> CopyFileAsync(int OFF_Id, int FSF_Id, string fileName = null)
        {
            var fileData = await GetFileAsync(OFF_Id, FSF_Id);
            if (!string.IsNullOrEmpty(fileName) )
            {
                fileData.FileName = fileName;
            }
            var fileStorageFile = _retrieverDataAccess.GetSingle(OFF_Id, FSF_Id);
            return await SaveFileAsync(OFF_Id, fileData.FileName, fileData.Data, FileStorageFileTypes.Transport, fileStorageFile.FSF_FST_Id, fileStorageFile.FSF_FTT_Id);
        }

        /// <summary>
        /// Removes the stored bytes first and the record second. Because &amp;&amp; short-circuits,
        /// the record is deleted only when the provider's DeleteFile returns true; a failed storage
        /// delete keeps the record and returns false.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Edit)]
        public async Task<bool> DeleteFileAsync(int OFF_Id, int FSF_Id)
        {
            return await Task.Run(() =>
            {
                var fileStorageFile = _retrieverDataAccess.GetSingle(OFF_Id, FSF_Id);                
                var storageManager = GetDataStorageProvider(fileStorageFile.OFF_Id, fileStorageFile.FSF_FTT_Id, fileStorageFile.FSF_FST_Id);
                return storageManager.DeleteFile(fileStorageFile.FSF_StoragePath) && _retrieverDataAccess.Delete(OFF_Id, FSF_Id);
            });
        }
        /// <summary>
        /// When data is passed in, it is wrapped as it is with the given name, with no lookup and
        /// no extension guessing. Otherwise a zero office or file id returns null. After that,
        /// DatabaseStorage reads the bytes held on the record, any other provider reads from
        /// FSF_StoragePath, and the stored original name gets a guessed extension when it has none.
        /// </summary>
        public async Task<FileStorageData?> GetFileAsync(int OFF_Id, int FSF_Id, string? fileName = null, byte[]? data = null)
        {
            return await Task.Run(() =>
            {
                if (data != null)
                {
                    return new FileStorageData() { FileName = fileName, Data = data };
                }
                else
                {
                    if (OFF_Id == 0 || FSF_Id == 0) return null;

                    var fileData = new FileStorageData();
                    var fileStorageFile = _retrieverDataAccess.GetSingle(OFF_Id, FSF_Id);
                    var storageManager = GetDataStorageProvider(fileStorageFile.OFF_Id, fileStorageFile.FSF_FTT_Id, fileStorageFile.FSF_FST_Id);
                    if (storageManager is DatabaseStorage)
                    {
                        fileData.Data = fileStorageFile.FSF_Data;
                    }
                    else
                    {
                        fileData.Data = storageManager.GetFile(fileStorageFile.FSF_StoragePath);
                    }
                    fileData.FileName = fileStorageFile.FSF_OriginalFileName;
                    AddExtensionIfMissing(fileData);
                    return fileData;
                }
            });
        }

        /// <summary>
        /// Changes the passed object in place. The guessed extension is appended only when the name
        /// reports no extension and ExtensionGuesser recognizes the bytes. Example: FileName "scan"
        /// with bytes the guesser maps to ".png" becomes "scan.png".
        /// </summary>
        private static void AddExtensionIfMissing(FileStorageData data)
        {           
            if (string.IsNullOrEmpty(data.FileExtension) && ExtensionGuesser.GuessExtension(data.Data, out string? extension))
            {
                data.FileName += extension;
            }            
        }

        /// <summary>
        /// Picks the office's configured storage type for a file category. EDI log data and poller
        /// attachments have their own settings, the seven document and attachment categories share
        /// SYS_FTT_Id, and any other category gives 0.
        /// </summary>
        public int GetSystemFileStorageFileType(int OFF_Id, FileStorageFileTypes fileType)
        {
            var systemInfo = _fileStorageSettingsProvider.GetSystemInfo(OFF_Id);
            switch (fileType)
            {
                case FileStorageFileTypes.EDILogData:
                    return systemInfo.SYS_FTT_Id_EDILogData;
                case FileStorageFileTypes.AttachmentPoller:
                    return systemInfo.SYS_FTT_Id_Poller;
                case FileStorageFileTypes.Transport:
                case FileStorageFileTypes.Invoice:
                case FileStorageFileTypes.PackingList:
                case FileStorageFileTypes.DeliveryNote:
                case FileStorageFileTypes.DeliveryAttachment:
                case FileStorageFileTypes.TransportAttachment:
                case FileStorageFileTypes.OrderAttachment:
                    return systemInfo.SYS_FTT_Id;
                default:
                    return 0;
            }
        }


        /// <summary>
        /// Stores the bytes and writes the matching record, returning the record id and relative
        /// path. It returns null when no provider resolves, or when a provider write fails with
        /// noDatabaseFallback set.
        /// </summary>
        [MethodAccess(ACL_AccessLevel.Create)]
        public async Task<SaveFileStorageFileResult?> SaveFileAsync(int OFF_Id, string originalFilename, byte[] data, FileStorageFileTypes fileType, int FST_Id = 0, int FTT_Id = 0, int FFT_Id = 0, string? path = null, int FSF_Id_UpdateDataWhenMoving = 0, bool noDatabaseFallback = false)
        {
            return await Task.Run(() =>
            {                
                // The file category chooses the type only when neither a source nor a type is
                // given. If only FST_Id is set, FTT_Id stays 0, so the source's reader becomes the
                // provider.
                if ( FST_Id == 0 && FTT_Id == 0 )
                {
                    FTT_Id = GetSystemFileStorageFileType(OFF_Id, fileType);
                }

                var storageManager = GetDataStorageProvider(OFF_Id, FTT_Id, FST_Id);
                if (string.IsNullOrEmpty(path))
                {
                    // The default relative path groups files by day and hour and names them with a
                    // new GUID, keeping the original extension. Example: "scan.pdf" saved in the
                    // 14:00 hour becomes yyyy-MM-dd\14\<guid>.pdf; a name with no extension gives
                    // a bare GUID.
                    path = Time.Today.ToString("yyyy-MM-dd") + "\\" + Time.Now.ToString("HH") + "\\" + Guid.NewGuid() + System.IO.Path.GetExtension(originalFilename);
                }                
                if (storageManager != null)
                {
                    bool storingAsDataInDatabase = storageManager is DatabaseStorage;

                    // DatabaseStorage is never asked to save. For other providers, a false
                    // SaveFile either aborts (noDatabaseFallback) or switches the record to
                    // database storage so that the bytes are put on the record instead.
                    if (!storingAsDataInDatabase && !storageManager.SaveFile(path, data))
                    {                       
                        if (noDatabaseFallback)
                        {
                            return null;
                        }
                        else
                        {
                            // saving file failed, fallback to storing the file in database
                            storingAsDataInDatabase = true; 
                            FTT_Id = (int)(FTT_FileStorageType.Database);                            
                        }                        
                    }

                    
                    // The record id comes from FSF_Id_UpdateDataWhenMoving, which is 0 for
                    // ordinary saves and the existing record's id when MoveFileAsync relocates a
                    // file. The original name has invalid file-name characters removed and is
                    // trimmed.
                    var fileStorageFile = new FileStorageFile
                    {
                        OFF_Id = OFF_Id,
                        FSF_Id = FSF_Id_UpdateDataWhenMoving,
                        FSF_OriginalFileName = originalFilename.RemoveInvalidFileNameChars()?.Trim(),
                        FSF_FST_Id = FST_Id,
                        FSF_FTT_Id = FTT_Id,
                        FSF_FFT_Id = FFT_Id,
                        FSF_StoragePath = path,
                    };
                    // Database-stored records carry the bytes and an empty storage path, while the
                    // returned RelativeStoragePath still holds the generated path.
                    if ( storingAsDataInDatabase )
                    {
                        fileStorageFile.FSF_Data = data;
                        fileStorageFile.FSF_StoragePath = "";
                    }

                    return new SaveFileStorageFileResult
                    {
                        OFF_Id = OFF_Id,
                        FSF_Id = _serverFileStorageFiles.Save(fileStorageFile),
                        RelativeStoragePath = path
                    };
                }
                else return null;
            });
        }

        /// <summary>
        /// Runs EDI cleanup against both the file storage provider and the blob storage provider of
        /// the office, whatever type it normally uses. Both cleanups run before their results are
        /// combined, so a failure in the first does not skip the second; the result is true only if
        /// both succeed.
        /// </summary>
        public async Task<bool> CleanEDIFilesAsync(int OFF_Id, DateTime untilDate)
        {
            return await Task.Run(() =>
            {                
                var fileStorageProvider = GetDataStorageProvider(OFF_Id, (int)FTT_FileStorageType.FileStorage);
                var cleanResultFileStorage = fileStorageProvider.CleanEDIFiles(untilDate);

                var blobStorageProvider = GetDataStorageProvider(OFF_Id, (int)FTT_FileStorageType.BlobStorage);
                var cleanResultBlobStorage = blobStorageProvider.CleanEDIFiles(untilDate);
                return cleanResultFileStorage && cleanResultBlobStorage;
            });
        }

        /// <summary>
        /// Relocates a file while keeping its record. The source provider is resolved from the
        /// record's current ids before anything changes. SaveFileAsync then rewrites the same
        /// record id with the target type, the record's FFT id and no database fallback. FST is not
        /// passed and stays 0, so the explicit FTT_Id decides the target.
        /// </summary>
        public async Task<bool> MoveFileAsync(int OFF_Id, int FSF_Id, FTT_FileStorageType FTT_Id)
        {
            var fileData = await GetFileAsync(OFF_Id, FSF_Id);
            var fileStorageFile = _retrieverDataAccess.GetSingle(OFF_Id, FSF_Id);
            var sourceProvider = GetDataStorageProvider(fileStorageFile.OFF_Id, fileStorageFile.FSF_FTT_Id, fileStorageFile.FSF_FST_Id);

            var result = await SaveFileAsync(
                OFF_Id, 
                fileData.FileName, 
                fileData.Data, 
                FileStorageFileTypes.Transport, 
                FTT_Id: (int)FTT_Id,
                FFT_Id: fileStorageFile.FSF_FFT_Id,
                FSF_Id_UpdateDataWhenMoving: fileStorageFile.FSF_Id,
                noDatabaseFallback: true);
            // A failed target write returns false before anything is deleted, so the original
            // stored file stays in place.
            if (result is null) return false;

            // The old stored bytes are removed only after SaveFileAsync has returned a result; the
            // delete's return value is not checked.
            sourceProvider.DeleteFile(fileStorageFile.FSF_StoragePath);
            return true;
        }
    }
}
