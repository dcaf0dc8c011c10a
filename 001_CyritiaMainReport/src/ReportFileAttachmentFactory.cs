/*
 * Creates ReportFileAttachment objects that share the injected file storage wrapper.
 */
using Cyritia.Main.Common.FileStorage;

namespace Cyritia.Main.Report;

public class ReportFileAttachmentFactory : IReportFileAttachmentFactory
{
    private readonly IFileStorageWrapper _fileStorage;

    public ReportFileAttachmentFactory(IFileStorageWrapper fileStorage)
    {
        _fileStorage = fileStorage;
    }

    public ReportFileAttachment Create()
    {
        return new ReportFileAttachment(_fileStorage);
    }
}
