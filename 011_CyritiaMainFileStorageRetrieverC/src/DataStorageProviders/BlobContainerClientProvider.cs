/*
 * Builds one Azure blob container client from whichever storage settings are filled in, and keeps
 * it until a call arrives with different settings. GetCachedContainerClient joins the four
 * settings into a key and compares it with the key of the client it holds. Only on the first call
 * or a changed key does it ask GetNewContainerClient for a new client. Only a single client is
 * held, so alternating between two configurations rebuilds the client at every switch.
 */
using System;
using Azure.Identity;
using Azure.Storage.Blobs;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

/// <summary>
/// Caches a <see cref="BlobContainerClient"/>s keyed by its full configuration
/// (database connection string, Azure connection string, account name, container name).
/// </summary>
internal class BlobContainerClientProvider : IBlobContainerClientProvider
{
    private BlobContainerClient _blobContainerClient;
    private string _blobContainerClientKey;

    /// <summary>
    /// Every client made here shares these options, so the SDK retries at most once inside each
    /// call that BlobStorage also wraps in Util.Retry.
    /// </summary>
    private static readonly BlobClientOptions BlobOptions = new(BlobClientOptions.ServiceVersion.V2026_02_06)
    {
        Retry =
        {
            MaxRetries = 1
        }
    };

    private string GetKey(string databaseConnectionString, string azureConnectionString, string azureStorageAccountName, string azureContainerName)
    {
        // A null part concatenates as an empty string, so null and empty settings produce the same
        // key.
        return databaseConnectionString + "-" + azureConnectionString + "-" + azureStorageAccountName + "-" +
               azureContainerName;
    }

    public BlobContainerClient GetCachedContainerClient(string databaseConnectionString,
        string azureConnectionString, string azureStorageAccountName, string azureContainerName)
    {
        var key = GetKey(databaseConnectionString, azureConnectionString, azureStorageAccountName,
            azureContainerName);

        if (_blobContainerClient == null || _blobContainerClientKey != key)
        {
            _blobContainerClient = GetNewContainerClient(databaseConnectionString, azureConnectionString,
                azureStorageAccountName, azureContainerName);
            _blobContainerClientKey = key;
        }

        return _blobContainerClient;
    }

    private BlobContainerClient GetNewContainerClient(string databaseConnectionString, string azureConnectionString,
        string azureStorageAccountName, string azureContainerName)
    {
        // Settings are tried in a fixed order. A non-empty database connection string wins even
        // when Azure settings are also given. Next comes account name with container name, then
        // Azure connection string with container name. When none of these is complete, the method
        // returns null.
        if (!string.IsNullOrEmpty(databaseConnectionString))
        {
            var client = new BlobServiceClient(databaseConnectionString, options: BlobOptions);
            // A database connection string that contains BlobEndpoint= gets a client for the empty
            // container name, with no creation step. Otherwise the fixed container "data" is
            // created if it is missing.
            if (databaseConnectionString.Contains("BlobEndpoint="))
            {
                return client.GetBlobContainerClient("");
            }

            var containerClient = client.GetBlobContainerClient("data");

            containerClient.CreateIfNotExists();

            return containerClient;
        }
        else if (!string.IsNullOrEmpty(azureStorageAccountName) && !string.IsNullOrEmpty(azureContainerName))
        {
            // The account name becomes the host of the blob endpoint and DefaultAzureCredential
            // supplies the identity, so this path needs no key or connection string.
            var client = new BlobServiceClient(new Uri($"https://{azureStorageAccountName}.blob.core.windows.net"),
                new DefaultAzureCredential(), options: BlobOptions);
            var containerClient = client.GetBlobContainerClient(azureContainerName);

            containerClient.CreateIfNotExists();

            return containerClient;
        }
        else if (!string.IsNullOrEmpty(azureConnectionString) && !string.IsNullOrEmpty(azureContainerName))
        {
            var client = new BlobServiceClient(azureConnectionString, options: BlobOptions);
            var containerClient = client.GetBlobContainerClient(azureContainerName);

            containerClient.CreateIfNotExists();

            return containerClient;
        }
        return null;
    }
}
