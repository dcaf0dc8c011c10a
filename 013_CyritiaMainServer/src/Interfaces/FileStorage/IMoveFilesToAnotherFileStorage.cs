/*
 * Declares a summary of storage types for an OFF_Id and a capped id lookup of files for one FTT_Id
 * and FST_Id.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.FileStorage
{
    public interface IMoveFilesToAnotherFileStorage
    {
        List<SourceFileStorageSummary> GetFileStorageTypesSummary(int OFF_Id);
        /// <summary>
        /// maxResults limits how many ids are returned.
        /// </summary>
        List<int> GetFileStorageFilesIdForFileStorageType(int OFF_Id, int FTT_Id, int FST_Id, int maxResults);
    }
}
