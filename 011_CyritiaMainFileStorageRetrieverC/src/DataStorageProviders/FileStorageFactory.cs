/*
 * Creates a FileStorage for a base path given per call and passes along the injected logger. Each
 * call returns a new instance.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public class FileStorageFactory : IFileStorageFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    public FileStorageFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public FileStorage Create(string basePath)
    {
        return new FileStorage(_cyritiaLogger, basePath);
    }
}
