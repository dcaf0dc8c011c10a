/*
 * Stores files on the file system under an optional base path and purges dated EDI folders below
 * it. Every read, write and delete first passes its path through GetAdjustedPath. Each failure is
 * logged and turned into null or false instead of an exception. CleanEDIFiles relies on GetDate to
 * read a date from each folder name under EDI.
 */
using System;
using System.IO;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public class FileStorage : IDataStorage
{
    protected readonly ICyritiaLogger _cyritiaLogger;

    private readonly string _basePath;
    private static readonly char[] separator = ['-'];

    /// <summary>
    /// Get the full path to a file
    /// </summary>
    /// <param name="path">Path</param>
    /// <returns>Full path</returns>
    public string GetAdjustedPath(string path)
    {
        // The base path is skipped when it is empty or when the character at index 2 is a colon.
        // Otherwise Path.Combine joins the two, and it also returns path unchanged when path is
        // itself rooted. For base D:\store and EDI\a.txt the result is D:\store\EDI\a.txt.
        if (string.IsNullOrEmpty(this._basePath) || path.Length > 2 && path.Substring(2, 1) == ":")
        {
            // No base path to act
            return path;
        }
        // Combine the base path with the input path
        return Path.Combine(this._basePath, path);
    }

    public FileStorage(ICyritiaLogger cyritiaLogger, string basePath)
    {
        _cyritiaLogger = cyritiaLogger;
        this._basePath = basePath;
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
            path = this.GetAdjustedPath(path);
            // A missing file and a failed read both give null, so callers cannot tell them apart.
            return !File.Exists(path) ? null : File.ReadAllBytes(path);
        }
        catch (Exception e)
        {
            this._cyritiaLogger.LogError(e, "");
            return null;
        }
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
            // Null data returns false without touching the disk. WriteAllBytes overwrites any
            // existing file at the target.
            if (data != null)
            {
                path = this.GetAdjustedPath(path);
                var directoryName = Path.GetDirectoryName(path);
                if (!Directory.Exists(directoryName))
                {
                    Directory.CreateDirectory(directoryName);
                }
                File.WriteAllBytes(path, data);
                return true;
            }
            return false;
        }
        catch (Exception e)
        {
            this._cyritiaLogger.LogError(e, "");
            return false;
        }
    }

    /// <summary>
    /// Delete a file
    /// </summary>
    /// <returns>True if successful</returns>
    public bool DeleteFile(string path)
    {
        try
        {
            path = this.GetAdjustedPath(path);
            // File.Delete does not throw for a missing file, so deleting an absent path returns
            // true.
            File.Delete(path);
            return true;
        }
        catch (Exception e)
        {
            this._cyritiaLogger.LogError(e, "");
            return false;
        }
    }

    private static DateTime? GetDate(string str)
    {
        try
        {
            // Expects a folder name like "YYYY-MM-DD". Fewer than three parts, or parts that form
            // no valid DateTime, end in the catch and give null. Parts after the third are
            // ignored.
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
            if (string.IsNullOrEmpty(this._basePath))
            {
                return true;
            }
            var ediPath = Path.Combine(this._basePath, "EDI");
            if (!Directory.Exists(ediPath))
            {
                return true;
            }
            var subDirs = Directory.GetDirectories(ediPath);
            foreach (var subDirPath in subDirs)
            {
                var subDirName = Path.GetFileName(subDirPath);
                var date = GetDate(subDirName);
                // Only direct subfolders of EDI with a readable date on or before untilDate's day
                // are deleted, recursively. Other folders, and files directly in EDI, are left in
                // place. An exception stops the loop, so the remaining folders stay and the method
                // returns false.
                if (date != null && date.Value <= untilDate.Date)
                {
                    Directory.Delete(subDirPath, true);
                }
            }
            return true;
        }
        catch (Exception e)
        {
            this._cyritiaLogger.LogError(e, "");
            return false;
        }
    }

}
