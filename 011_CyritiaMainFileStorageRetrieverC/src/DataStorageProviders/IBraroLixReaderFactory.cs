/*
 * Builds a BraroLixReader for the web service address passed to Create.
 */
using Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

namespace Cyritia.Main.FileStorage.Retriever.Core.DataStorageProviders;

public interface IBraroLixReaderFactory
{
    BraroLixReader Create(string webServicePath);
}
