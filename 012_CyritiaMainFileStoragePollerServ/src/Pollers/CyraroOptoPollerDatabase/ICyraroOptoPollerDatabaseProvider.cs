/*
 * Contract for a provider that takes a connection string and index table name, and returns lists
 * of file data records.
 */
using System.Collections.Generic;

namespace Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;

public interface ICyraroOptoPollerDatabaseProvider
{
    public List<CyraroOptoPollerDatabaseFileData> GetFileList(int? LatestSavedOptoDocumentID);
    public void SetConfigurationData(string connectionString, string indexTableName);
}
