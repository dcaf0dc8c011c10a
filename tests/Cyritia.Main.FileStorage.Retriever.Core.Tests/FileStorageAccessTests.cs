/*
 * Exercises FileStorageAccess built from ServicesConfiguration's registrations, with the server's
 * file records held in memory by Files and settings pointing at a temporary directory. The tests
 * cover a save, read and delete round trip on disk, the database fallback when the disk write
 * fails, and extension guessing on read. Each test instance creates its own temporary directory,
 * and Dispose deletes it recursively.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging.Abstractions;

namespace Cyritia.Main.FileStorage.Retriever.Core.Tests;

public class FileStorageAccessTests : IDisposable
{
    const int OFF_Id = 1;
    readonly string _basePath = Directory.CreateTempSubdirectory().FullName;
    /// <summary>
    /// One instance is shared by the access object and the assertions, so tests can inspect the
    /// records it saved.
    /// </summary>
    readonly Files _files = new();

    // The server's file records, kept in memory.
    class Files : IFileStorageFiles
    {
        public readonly Dictionary<int, FileStorageFile> Rows = [];
        public bool Delete(int OFF_Id, int FSF_Id) => Rows.Remove(FSF_Id);
        public FileStorageFile GetSingle(int OFF_Id, int FSF_Id) => Rows[FSF_Id];
        public FileStorageFile GetSingleByDEA_Id(int OFF_Id, int DEA_Id) => throw new NotSupportedException();
        public int Save(FileStorageFile fsf)
        {
            // A new record (FSF_Id 0) gets Count + 1, so the first save gets 1 and the second gets
            // 2.
            if (fsf.FSF_Id == 0) fsf.FSF_Id = Rows.Count + 1;
            Rows[fsf.FSF_Id] = fsf;
            return fsf.FSF_Id;
        }
    }

    class Settings(string basePath) : IFileStorageSettingsProvider
    {
        /// <summary>
        /// Poller type FileStorage together with this base path selects the disk provider.
        /// </summary>
        public SystemInfo GetSystemInfo(int OFF_Id) => new()
        {
            SYS_FTT_Id_Poller = (int)FTT_FileStorageType.FileStorage,
            SYS_FileStoragePath = basePath,
        };
        public FileStorageInfo GetFileStorageInfo(int OFF_Id, int FST_Id) => throw new NotSupportedException();
    }

    FileStorageAccess NewAccess(string basePath)
    {
        var services = new ServiceCollection();
        services.AddSingleton<ICyritiaLogger>(new CyritiaLoggerImplementation(NullLogger<CyritiaLoggerImplementation>.Instance));
        // Only the logger is supplied by hand; every other service, including the factory, comes
        // from RegisterServices.
        ServicesConfiguration.RegisterServices(services);
        return services.BuildServiceProvider().GetRequiredService<IFileStorageAccessFactory>()
            .Create(_files, new Settings(basePath), null!);
    }

    public void Dispose() => Directory.Delete(_basePath, true);

    [Fact]
    public async Task DiskProvider_SavesReadsAndDeletesFile()
    {
        var access = NewAccess(_basePath);
        byte[] data = [1, 2, 3, 4];

        var saved = await access.SaveFileAsync(OFF_Id, "scan.tif", data, FileStorageFileTypes.AttachmentPoller);

        // RelativeStoragePath is relative to the base path, so combining the two finds the written
        // bytes.
        var onDisk = Path.Combine(_basePath, saved!.RelativeStoragePath);
        Assert.Equal(data, File.ReadAllBytes(onDisk));
        var read = await access.GetFileAsync(OFF_Id, saved.FSF_Id);
        Assert.Equal(data, read.Data);
        Assert.Equal("scan.tif", read.FileName);
        // A delete must remove both the file on disk and its record.
        Assert.True(await access.DeleteFileAsync(OFF_Id, saved.FSF_Id));
        Assert.False(File.Exists(onDisk));
        Assert.Empty(_files.Rows);
    }

    // A base path that is a file makes the disk write fail: the data goes into the database record,
    // unless the caller forbids that fallback.
    [Theory]
    [InlineData(false, true)]
    [InlineData(true, false)]
    public async Task FailedDiskWrite_FallsBackToDatabaseUnlessForbidden(bool noDatabaseFallback, bool saved)
    {
        // A file where the base directory should be makes any write under it fail.
        var blocked = Path.Combine(_basePath, "file");
        File.WriteAllText(blocked, "");
        var access = NewAccess(blocked);

        var result = await access.SaveFileAsync(OFF_Id, "a.pdf", [9], FileStorageFileTypes.AttachmentPoller, noDatabaseFallback: noDatabaseFallback);

        // If the fallback is allowed, the record is stored with type Database and its data reads
        // back. If it is forbidden, SaveFileAsync returns null.
        Assert.Equal(saved, result != null);
        if (saved)
        {
            Assert.Equal((int)FTT_FileStorageType.Database, _files.Rows[result!.FSF_Id].FSF_FTT_Id);
            Assert.Equal([9], (await access.GetFileAsync(OFF_Id, result.FSF_Id)).Data);
        }
    }

    // A stored name without an extension gets one guessed from the data.
    [Theory]
    [InlineData("scan", new byte[] { 0x89, 0x50, 0x4E, 0x47, 0 }, "scan.png")]
    [InlineData("doc", new byte[] { 0x25, 0x50, 0x44, 0x46, 0x2D }, "doc.pdf")]
    [InlineData("raw", new byte[] { 1, 2 }, "raw")]
    public async Task GetFile_AddsGuessedExtension(string name, byte[] data, string expected)
    {
        var access = NewAccess(_basePath);
        var saved = await access.SaveFileAsync(OFF_Id, name, data, FileStorageFileTypes.AttachmentPoller);

        // The returned FileName gets the guessed extension, and "raw" stays bare because its data
        // matches nothing.
        Assert.Equal(expected, (await access.GetFileAsync(OFF_Id, saved!.FSF_Id)).FileName);
    }
}
