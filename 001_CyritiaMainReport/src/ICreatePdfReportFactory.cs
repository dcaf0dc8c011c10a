/*
 * Creates a CreatePdfReport for a Report, with an optional flag that defaults to false.
 */
namespace Cyritia.Main.Report;

public interface ICreatePdfReportFactory
{
    CreatePdfReport Create(Report report, bool reducePdfFileSize = false);
}
