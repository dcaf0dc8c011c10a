/*
 * Declares get, save and delete for FileStorageFile records, including a lookup by DEA_Id. Save
 * takes the whole model and, unlike the other calls, no OFF_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders
{
    public interface IFileStorageFiles
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        bool Delete(int OFF_Id, int FSF_Id);
        FileStorageFile GetSingle(int OFF_Id, int FSF_Id);
        FileStorageFile GetSingleByDEA_Id(int OFF_Id, int DEA_Id);
        int Save(FileStorageFile fsf);
    }
}
