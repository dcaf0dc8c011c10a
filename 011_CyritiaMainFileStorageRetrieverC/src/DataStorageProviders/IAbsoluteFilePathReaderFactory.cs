/*
 * Declares a factory that builds an AbsoluteFilePathReader from one settings string.
 */
namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public interface IAbsoluteFilePathReaderFactory
{
    AbsoluteFilePathReader Create(string settings);
}
