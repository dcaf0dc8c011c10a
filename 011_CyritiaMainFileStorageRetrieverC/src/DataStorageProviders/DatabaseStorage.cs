using System;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

/// <summary>
/// Used where file contents live in the database. Every operation is a no-op: reads return null and
/// writes, deletes and cleanup report success.
/// </summary>
public class DatabaseStorage : IDataStorage
{
    /// <summary>
    /// Delete a file
    /// </summary>
    /// <returns>True if successful</returns>
    public bool DeleteFile(string path)
    {
        // Nothing to do here
        return true;
    }

    /// <summary>
    /// Gets a file from file storage
    /// </summary>
    /// <param name="path">Path</param>
    /// <returns>File data</returns>
    public byte[] GetFile(string path)
    {
        // Nothing to do here
        return null;
    }

    /// <summary>
    /// Save a file in file storage
    /// </summary>
    /// <param name="path">Path</param>
    /// <param name="data">Data</param>
    /// <returns>True if successful</returns>
    public bool SaveFile(string path, byte[] data)
    {
        // Nothing to do here
        return true;
    }


    public bool CleanEDIFiles(DateTime untilDate)
    {
        // Nothing to do here
        return true;
    }
}
