/*
 * Forwards file-storage record operations to the injected caller: delete, fetch by the record's
 * own id or by a DEA id, and save. Each method wraps its arguments in a matching parameter object
 * and returns RestCall's typed result directly.
 */
using Cyritia.Main.Api.Model.Parameters.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;

namespace Cyritia.Main.ServerProxy.Orders
{
    public class FileStorageFiles : IFileStorageFiles
    {
        private readonly ICallerBase _callerBase;
        public FileStorageFiles(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public bool Delete(int OFF_Id, int FSF_Id)
        {
            return _callerBase.RestCall<bool>("/OrdersFileStorageFiles/Delete/", new FileStorageFilesDeleteParameter { OFF_Id = OFF_Id, FSF_Id = FSF_Id });
        }
        public FileStorageFile GetSingle(int OFF_Id, int FSF_Id)
        {
            return _callerBase.RestCall<FileStorageFile>("/OrdersFileStorageFiles/GetSingle/", new FileStorageFilesGetSingleParameter { OFF_Id = OFF_Id, FSF_Id = FSF_Id });
        }
        public FileStorageFile GetSingleByDEA_Id(int OFF_Id, int DEA_Id)
        {
            return _callerBase.RestCall<FileStorageFile>("/OrdersFileStorageFiles/GetSingleByDEA_Id/", new FileStorageFilesGetSingleByDEA_IdParameter { OFF_Id = OFF_Id, DEA_Id = DEA_Id });
        }
        /// <summary>
        /// Save is the only call here without a separate OFF_Id. The whole FileStorageFile goes
        /// into the parameter as fsf, and the int that RestCall yields is returned as is.
        /// </summary>
        public int Save(FileStorageFile fsf)
        {
            return _callerBase.RestCall<int>("/OrdersFileStorageFiles/Save/", new FileStorageFilesSaveParameter { fsf = fsf });
        }
    }
}
