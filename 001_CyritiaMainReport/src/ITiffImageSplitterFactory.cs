/*
 * Declares a parameterless factory that yields TiffImageSplitter instances.
 */
namespace Cyritia.Main.Report;

public interface ITiffImageSplitterFactory
{
    TiffImageSplitter Create();
}
