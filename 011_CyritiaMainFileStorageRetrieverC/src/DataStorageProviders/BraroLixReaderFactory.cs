using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

/// <summary>
/// Builds a BraroLixReader for a given service address, sharing the injected logger.
/// </summary>
public class BraroLixReaderFactory : IBraroLixReaderFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    public BraroLixReaderFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    public BraroLixReader Create(string webServicePath)
    {
        return new BraroLixReader(_cyritiaLogger, webServicePath);
    }
}
