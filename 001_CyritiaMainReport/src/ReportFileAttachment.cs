using Cyritia.Main.Common.FileStorage;

namespace Cyritia.Main.Report;

/// <summary>
/// Describes one file attached to a report; the data is fetched through file storage using its
/// office, storage id, file name and held bytes.
/// </summary>
public class ReportFileAttachment
{
    public int OFF_Id { get; set; }
    /// <summary>
    /// Id in File Storage
    /// </summary>
    public int FSF_Id { get; set; }
    /// <summary>
    /// Binary data of the file
    /// </summary>
    public byte[] AttachmentData { get; set; } = null!;
    /// <summary>
    /// FileName of the source that this item has
    /// </summary>
    public string FileName { get; set; } = null!;
    /// <summary>
    /// Header/description attribute
    /// </summary>
    public string Header { get; set; } = null!;
    /// <summary>
    /// Suggested file name
    /// </summary>
    public string SuggestedFileName { get; set; } = null!;

    /// <summary>
    /// Returns null when file storage returns no file.
    /// </summary>
    public byte[]? GetFileData()
    {
        var fileData = _fileStorage.GetFile(OFF_Id, FSF_Id, FileName, AttachmentData);
        return fileData?.Data;
    }

    protected readonly IFileStorageWrapper _fileStorage;

    public ReportFileAttachment(IFileStorageWrapper fileStorage)
    {
        _fileStorage = fileStorage;
    }
}
