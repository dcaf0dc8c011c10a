/*
 * Returns a new FilePoller on each call, built from the storage model, the access objects and the
 * injected logger. PollerServiceHelper uses it when a storage's poller class is empty.
 */
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.PollerService.Pollers
{
    public class FilePollerFactory : IFilePollerFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        public FilePollerFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }
        public FilePoller Create(Model.FileStorage model, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess)
        {
            return new FilePoller(_cyritiaLogger, pollerAccess, fileStorageAccess, model);
        }
    }
}
