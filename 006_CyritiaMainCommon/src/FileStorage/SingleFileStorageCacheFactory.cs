/*
 * Each Create call builds a new SingleFileStorageCache over the shared IFileStorageWrapper, so
 * every caller gets its own one-entry cache.
 */
namespace Cyritia.Main.Common.FileStorage;

public class SingleFileStorageCacheFactory: ISingleFileStorageCacheFactory
{
    private readonly IFileStorageWrapper _fileStorage;

    public SingleFileStorageCacheFactory(IFileStorageWrapper fileStorage)
    {
        _fileStorage = fileStorage;
    }

    public SingleFileStorageCache Create()
    {
        return new SingleFileStorageCache(_fileStorage);
    }
}
