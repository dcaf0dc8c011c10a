/*
 * Factory that builds a FileStorageWebApiAccess from a retriever address, an optional port and an
 * API key.
 */
using Cyritia.Main.FileStorage.Retriever.Core;

namespace Cyritia.Main.Common.FileStorage
{
    public interface IFileStorageWebApiAccessFactory
    {
        FileStorageWebApiAccess Create(string fileRetriever, int? fileRetrieverPort, string apiKey);
    }
}
