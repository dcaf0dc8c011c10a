/*
 * Declares two reads used when moving files between storages: SourceFileStorageSummary rows for an
 * OFF_Id, and int file ids chosen by FTT_Id and FST_Id with a maxResults limit.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.FileStorage
{
    public interface IMoveFilesToAnotherFileStorage
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        List<SourceFileStorageSummary> GetFileStorageTypesSummary(int OFF_Id);
        List<int> GetFileStorageFilesIdForFileStorageType(int OFF_Id, int FTT_Id, int FST_Id, int maxResults);
    }
}
