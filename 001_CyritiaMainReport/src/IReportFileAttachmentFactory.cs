/*
 * Declares a parameterless factory that yields ReportFileAttachment instances.
 */
namespace Cyritia.Main.Report;

public interface IReportFileAttachmentFactory
{
    ReportFileAttachment Create();
}
