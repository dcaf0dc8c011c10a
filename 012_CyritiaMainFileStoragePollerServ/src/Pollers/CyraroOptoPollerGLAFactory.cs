/*
 * Returns a new CyraroOptoPollerGLA on each call, passing the injected logger with the caller's
 * storage model, access objects and provider. PollerServiceHelper uses it for storages whose
 * poller class is "CyraroOptoPollerGLA".
 */
using Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.PollerService.Pollers
{
    public class CyraroOptoPollerGLAFactory : ICyraroOptoPollerGLAFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public CyraroOptoPollerGLAFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public CyraroOptoPollerGLA Create(Model.FileStorage model, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess, ICyraroOptoPollerDatabaseProvider cyraroOptoFileProvider)
        {
            return new CyraroOptoPollerGLA(_cyritiaLogger, pollerAccess, fileStorageAccess, cyraroOptoFileProvider, model);
        }
    }
}
