/*
 * Supplies a blob container client chosen by four storage settings, which implementations may
 * cache.
 */
using Azure.Storage.Blobs;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public interface IBlobContainerClientProvider
{
    BlobContainerClient GetCachedContainerClient(string databaseConnectionString, string azureConnectionString,
        string azureStorageAccountName, string azureContainerName);
}
