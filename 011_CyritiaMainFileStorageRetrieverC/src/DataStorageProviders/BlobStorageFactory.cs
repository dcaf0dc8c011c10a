/*
 * Creates a BlobStorage for settings given per call. Every instance it builds receives the
 * injected logger and the same container client provider, so all instances draw on one client
 * cache.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public class BlobStorageFactory : IBlobStorageFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly IBlobContainerClientProvider _blobContainerClientProvider;

    public BlobStorageFactory(ICyritiaLogger cyritiaLogger, IBlobContainerClientProvider blobContainerClientProvider)
    {
        _cyritiaLogger = cyritiaLogger;
        _blobContainerClientProvider = blobContainerClientProvider;
    }

    /// <summary>
    /// Each call returns a new instance and does not validate the four settings.
    /// </summary>
    public IDataStorage Create(string databaseConnectionString, string azureConnectionString,
        string azureStorageAccountName, string azureContainerName)
    {
        return new BlobStorage(_cyritiaLogger, _blobContainerClientProvider, databaseConnectionString, azureConnectionString,
            azureStorageAccountName,
            azureContainerName);
    }
}
