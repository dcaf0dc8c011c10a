/*
 * Reads, writes and deletes blobs, and purges dated EDI blobs, in an Azure container chosen by
 * four settings fixed at construction. Each operation asks the shared IBlobContainerClientProvider
 * for the container client inside every attempt rather than holding one. Each operation runs its
 * body through Util.Retry. On a name-resolution failure it first flushes DnsCache and tries once
 * more before the failure reaches Util.Retry. Exceptions that escape are logged and turned into
 * false or null. GetFile refuses blobs whose scan tag reads Malicious.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Azure.Core;
using Azure.Storage.Blobs;
using Azure.Storage.Blobs.Models;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public class BlobStorage : IDataStorage
{
    protected readonly ICyritiaLogger _cyritiaLogger;
    private readonly IBlobContainerClientProvider _blobContainerClientProvider;

    // Microsoft Defender for Storage ("Malware Scanning") writes this tag on every uploaded blob.
    private const string MalwareScanResultTagKey = "Malware Scanning scan result";
    /// <summary>
    /// IsMalicious compares the tag value with this case-insensitively. Any other value, or a
    /// missing tag, lets the download proceed.
    /// </summary>
    private const string MalwareScanResultMalicious = "Malicious";

    /// <summary>
    /// These four settings go unchanged to the provider on every call, so they also form its cache
    /// key.
    /// </summary>
    private readonly string _databaseConnectionString;
    private readonly string _azureConnectionString;
    private readonly string _azureStorageAccountName;
    private readonly string _azureContainerName;

    public BlobStorage(ICyritiaLogger cyritiaLogger, IBlobContainerClientProvider blobContainerClientProvider, string databaseConnectionString, string azureConnectionString,
        string azureStorageAccountName, string azureContainerName)
    {
        _cyritiaLogger = cyritiaLogger;
        _blobContainerClientProvider = blobContainerClientProvider;
        _databaseConnectionString = databaseConnectionString;
        _azureConnectionString = azureConnectionString;
        _azureStorageAccountName = azureStorageAccountName;
        _azureContainerName = azureContainerName;
    }

    /// <summary>
    /// Delete a file
    /// </summary>
    /// <returns>True if successful</returns>
    public bool DeleteFile(string path)
    {
        try
        {
            // Util.Retry receives three retries, a 20000 ms back-off and
            // DnsCache.IsNameResolutionFailure as its retry test. Every operation in this class
            // passes the same arguments.
            Util.Retry(
                action: () =>
                {
                    void Delete()
                    {
                        var attemptBlobContainerClient = _blobContainerClientProvider.GetCachedContainerClient(
                            _databaseConnectionString,
                            _azureConnectionString, _azureStorageAccountName, _azureContainerName);
                        // DeleteBlobIfExists does not fail on a missing blob, so deleting an
                        // absent path still returns true.
                        var deleteResult = attemptBlobContainerClient.DeleteBlobIfExists(path);
                    }

                    // If the first call fails on name resolution, the DNS cache is flushed and the
                    // call is repeated once. A second failure, or any other exception, propagates
                    // to Util.Retry.
                    try
                    {
                        Delete();
                    }
                    catch (Exception ex) when (DnsCache.IsNameResolutionFailure(ex))
                    {
                        // Stale DNS entry: flush the cache and try once more.
                        DnsCache.Flush();
                        Delete();
                    }
                }, retryCount: 3, backOffDurationInMilliseconds: 20000, onFailure: null,
                shouldRetry: DnsCache.IsNameResolutionFailure);

            return true;
        }
        catch (Exception e)
        {
            this._cyritiaLogger.LogError(e, "");
            return false;
        }
    }

    /// <summary>
    /// Gets a file from file storage
    /// </summary>
    /// <param name="path">Path</param>
    /// <returns>File data</returns>
    public byte[] GetFile(string path)
    {
        try
        {
            // The downloaded bytes, or the null from the malware check, come back through
            // Util.Retry as its result.
            return Util.Retry(
                action: () =>
                {
                    byte[] Download()
                    {
                        var attemptBlobContainerClient = _blobContainerClientProvider.GetCachedContainerClient(
                            _databaseConnectionString,
                            _azureConnectionString, _azureStorageAccountName, _azureContainerName);
                        var blobClient = attemptBlobContainerClient.GetBlobClient(path);

                        // The tag check runs before any content is read, which costs one extra
                        // request per download. Callers get the same null here as for a failed
                        // download.
                        if (IsMalicious(blobClient, path))
                        {
                            return null;
                        }

                        var download = blobClient.Download();
                        // The whole blob is buffered in memory and then copied into a new array,
                        // so memory use peaks at about twice the blob size.
                        using var memoryStream = new MemoryStream();
                        download.Value.Content.CopyTo(memoryStream);
                        return memoryStream.ToArray();
                    }

                    try
                    {
                        return Download();
                    }
                    catch (Exception ex) when (DnsCache.IsNameResolutionFailure(ex))
                    {
                        // Stale DNS entry: flush the cache and try once more.
                        DnsCache.Flush();
                        return Download();
                    }
                }, retryCount: 3, backOffDurationInMilliseconds: 20000, onFailure: null, shouldRetry: DnsCache.IsNameResolutionFailure);
        }
        catch (Exception e)
        {
            this._cyritiaLogger.LogError(e, "");
            return null;
        }
    }

    // Microsoft Defender for Storage ("Malware Scanning") writes its verdict as a blob tag once the
    // upload-triggered scan completes. If the verdict is malicious we refuse to hand the bytes back
    // to the caller and log the block.
    private bool IsMalicious(BlobClient blobClient, string path)
    {
        try
        {
            // If reading the tags throws, the error is logged and false is returned, so the
            // download goes ahead unchecked.
            var tags = blobClient.GetTags().Value.Tags;
            if (tags.TryGetValue(MalwareScanResultTagKey, out var scanResult) &&
                string.Equals(scanResult, MalwareScanResultMalicious, StringComparison.OrdinalIgnoreCase))
            {
                _cyritiaLogger.LogError(new InvalidOperationException(
                        $"Download blocked: blob '{path}' in container '{_azureContainerName}' is flagged as malware by Defender for Storage."), "");
                return true;
            }
        }
        catch (Exception e)
        {
            _cyritiaLogger.LogError(e, "");
        }

        return false;
    }

    /// <summary>
    /// Save a file in file storage
    /// </summary>
    /// <param name="path">Path</param>
    /// <param name="data">Data</param>
    /// <returns>True if successful</returns>
    public bool SaveFile(string path, byte[] data)
    {
        try
        {
            Util.Retry(
                action: () =>
                {
                    void Save()
                    {
                        var attemptBlobContainerClient = _blobContainerClientProvider.GetCachedContainerClient(
                            _databaseConnectionString,
                            _azureConnectionString, _azureStorageAccountName, _azureContainerName);
                        var blobClient = attemptBlobContainerClient.GetBlobClient(path);

                        // Check if blob already exists
                        var options = new GetBlobsOptions
                        {
                            Prefix = path
                        };

                        // A prefix listing can also return longer names that start with path, such
                        // as path plus ".bak". The exact name comparison is what decides whether
                        // the blob exists.
                        var existingBlobs = attemptBlobContainerClient.GetBlobs(options);
                        var blobExists = existingBlobs.Any(blob => blob.Name == path);

                        // An existing blob is left untouched and SaveFile still returns true, so
                        // saving new data under a used path does not replace the stored content.
                        if (!blobExists)
                        {
                            // save file
                            using (var fileStream = new MemoryStream(data))
                            {
                                blobClient.Upload(fileStream);
                                fileStream.Close();
                            }
                        }
                    }

                    try
                    {
                        Save();
                    }
                    catch (Exception ex) when (DnsCache.IsNameResolutionFailure(ex))
                    {
                        // Stale DNS entry: flush the cache and try once more.
                        DnsCache.Flush();
                        Save();
                    }
                }, retryCount: 3, backOffDurationInMilliseconds: 20000, onFailure: null,
                shouldRetry: DnsCache.IsNameResolutionFailure);
            return true;
        }
        catch (Exception e)
        {
            this._cyritiaLogger.LogError(e, "");
            return false;
        }
    }

    private static readonly char[] separator = ['-'];
    private static DateTime? GetDate(string str)
    {
        try
        {
            // Expects names like "EDI/YYYY-MM-DD/...". Substring(4, 10) takes the ten characters
            // that follow the four-character "EDI/" prefix. A name shorter than 14 characters,
            // fewer than three dash-separated parts, or parts that form no valid DateTime all end
            // in the catch and give null.
            str = str.Substring(4, 10);
            var arr = str.Split(separator);
            var year = Util.IntegerOrZero(arr[0]);
            var month = Util.IntegerOrZero(arr[1]);
            var day = Util.IntegerOrZero(arr[2]);
            return new DateTime(year, month, day);
        }
        catch
        {
            return null;
        }
    }
    public bool CleanEDIFiles(DateTime untilDate)
    {
        try
        {
            // With no storage settings at all there is nothing to clean, and the method reports
            // success. The container name alone is not checked.
            if (string.IsNullOrEmpty(_databaseConnectionString) && string.IsNullOrEmpty(_azureStorageAccountName) && string.IsNullOrEmpty(_azureConnectionString))
            {
                return true;
            }

            Util.Retry(
                action: () =>
                {
                    void Clean()
                    {
                        var blobContainerClient = this._blobContainerClientProvider.GetCachedContainerClient(_databaseConnectionString,
                            _azureConnectionString, _azureStorageAccountName, _azureContainerName);

                        // Only blobs under "EDI/" are listed, and the listing is enumerated in
                        // full before any delete starts.
                        var options = new GetBlobsOptions { Prefix = "EDI/" };

                        var blobs = blobContainerClient.GetBlobs(options);
                        var blobNames = new List<string>();
                        foreach (var item in blobs)
                        {
                            var blobName = item.Name;
                            var blobDate = GetDate(blobName);
                            // GetDate yields midnight, so a blob is selected when its date falls
                            // on or before untilDate's day. A blob dated the following day is kept
                            // even when untilDate carries a late time. Names without a readable
                            // date are always kept.
                            if (blobDate != null && blobDate <= untilDate)
                            {
                                blobNames.Add(blobName);
                            }
                        }

                        // Deletes run in parallel on the shared container client. A failure in any
                        // delete surfaces from Parallel.ForEach as an AggregateException.
                        System.Threading.Tasks.Parallel.ForEach(blobNames, blobName =>
                        {
                            var deleteResult = blobContainerClient.DeleteBlobIfExists(blobName);
                        });
                    }

                    try
                    {
                        Clean();
                    }
                    catch (Exception ex) when (DnsCache.IsNameResolutionFailure(ex))
                    {
                        // Stale DNS entry: flush the cache and try once more.
                        DnsCache.Flush();
                        Clean();
                    }
                }, retryCount: 3, backOffDurationInMilliseconds: 20000, onFailure: null, shouldRetry: DnsCache.IsNameResolutionFailure);
            return true;
        }
        catch (Exception e)
        {
            this._cyritiaLogger.LogError(e, "");
            return false;
        }
    }
}
