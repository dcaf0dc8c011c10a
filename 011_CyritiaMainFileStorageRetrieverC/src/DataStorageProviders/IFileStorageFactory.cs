/*
 * Builds a FileStorage rooted at the base path passed to Create.
 */
namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public interface IFileStorageFactory
{
    FileStorage Create(string basePath);
}
