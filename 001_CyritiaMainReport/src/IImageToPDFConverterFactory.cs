/*
 * Declares a parameterless factory that yields ImageToPDFConverter instances.
 */
namespace Cyritia.Main.Report;

public interface IImageToPDFConverterFactory
{
    ImageToPDFConverter Create();
}
