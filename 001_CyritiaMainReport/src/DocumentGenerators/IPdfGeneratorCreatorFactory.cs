/*
 * Declares a parameterless factory that yields PdfGeneratorCreator instances.
 */
namespace Cyritia.Main.Report.DocumentGenerators;

public interface IPdfGeneratorCreatorFactory
{
    PdfGeneratorCreator Create();
}
