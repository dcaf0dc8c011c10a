/*
 * Builds a blob-backed IDataStorage from database and Azure settings given per call.
 */
namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public interface IBlobStorageFactory
{
    IDataStorage Create(string databaseConnectionString, string azureConnectionString,
        string azureStorageAccountName, string azureContainerName);
}
