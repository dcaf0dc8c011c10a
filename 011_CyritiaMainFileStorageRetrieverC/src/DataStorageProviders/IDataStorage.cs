using System;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

/// <summary>
/// Common contract for storage back-ends. In the file share and blob implementations failures
/// come back as null or false rather than as exceptions.
/// </summary>
public interface IDataStorage
{
    byte[] GetFile(string path);
    bool SaveFile(string path, byte[] data);
    bool DeleteFile(string path);
    bool CleanEDIFiles(DateTime untilDate);
}
