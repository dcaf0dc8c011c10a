/*
 * Returns a new CyraroOptoPoller on each call. The injected logger is paired with the storage
 * model, access objects and provider that the caller supplies. Constructing the poller configures
 * that provider with the storage's poller settings.
 */
using Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.PollerService.Pollers
{
    public class CyraroOptoPollerFactory : ICyraroOptoPollerFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public CyraroOptoPollerFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public CyraroOptoPoller Create(Model.FileStorage model, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess, ICyraroOptoPollerDatabaseProvider cyraroOptoFileProvider)
        {
            return new CyraroOptoPoller(_cyritiaLogger, pollerAccess, fileStorageAccess, cyraroOptoFileProvider, model);
        }
    }
}
