/*
 * Holds a named attachment whose bytes are given directly or read lazily from a file path.
 */
namespace Cyritia.Main.Order.EmailOrderAi;

public class AttachedFile
{
    private byte[] _data;

    public string FileName { get; }
    public string FilePath { get; }

    /// <summary>
    /// Bytes are read from FilePath only on first access and then cached in _data; with neither
    /// data nor path given it stays null.
    /// </summary>
    public byte[] Data => _data ?? (_data = FilePath != null ? File.ReadAllBytes(FilePath) : null);

    public AttachedFile(string fileName, string filePath)
    {
        FileName = fileName;
        FilePath = filePath;
    }
    
    public AttachedFile(string fileName, byte[] data)
    {
        FileName = fileName;
        _data = data;
    }
}
