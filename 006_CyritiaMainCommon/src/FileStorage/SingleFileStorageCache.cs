/*
 * Remembers the last GetFile result from the wrapper and returns it again while OFF_Id, FSF_Id,
 * fileName and data all match the previous call.
 */
using Cyritia.Main.Model;
namespace Cyritia.Main.Common.FileStorage;

public class SingleFileStorageCache
{
    protected readonly IFileStorageWrapper _fileStorage;
    private int _OFF_Id;
    private int _FSF_Id;
    private string? _fileName;
    private byte[]? _data;
    private FileStorageData? _cachedResult;

    public FileStorageData? GetFile(int OFF_Id, int FSF_Id, string? fileName, byte[]? data)
    {
        // data is compared by reference, so an equal but different array forces a refetch; a null
        // result is never reused and is fetched again on every call.
        if (_OFF_Id != OFF_Id || _FSF_Id != FSF_Id || _fileName != fileName || _data != data || _cachedResult == null)
        {
            _cachedResult = _fileStorage.GetFile(OFF_Id, FSF_Id, fileName, data);
            _OFF_Id = OFF_Id;
            _FSF_Id = FSF_Id;
            _fileName = fileName;
            _data = data;
        }
        return _cachedResult;
    }

    public SingleFileStorageCache(IFileStorageWrapper fileStorage)
    {
        _fileStorage = fileStorage;
    }
}
