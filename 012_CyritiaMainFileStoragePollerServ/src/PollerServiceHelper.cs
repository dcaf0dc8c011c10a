/*
 * Chooses and builds the poller for one file storage record from the exact text of its
 * FST_PollerClass, using the matching injected factory. Worker calls GetPoller once per storage.
 * It passes every poller the same access objects and a provider from the Opto database provider
 * factory. The folder poller takes no such provider.
 */
using Cyritia.Main.FileStorage.PollerService.Pollers;
using Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.FileStorage.PollerService
{
    public class PollerServiceHelper
    {
        protected readonly ICyraroOptoPollerGLAFactory _cyraroOptoPollerGLAFactory;
        protected readonly IFilePollerFactory _filePollerFactory;
        protected readonly ICyraroOptoPollerFactory _cyraroOptoPollerFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;

        /// <summary>
        /// Returns a newly created poller, or null for an unknown class name. The provider argument
        /// reaches only the two Opto kinds.
        /// </summary>
        public PollerBase GetPoller(Model.FileStorage model, IPollerAccess pollerAccess, IFileStorageAccess fileStorageAccess, ICyraroOptoPollerDatabaseProvider cyraroOptoFileProvider)
        {
            // String matching is exact and case-sensitive, so a name that differs only in case
            // goes to the default branch.
            switch (model.FST_PollerClass)
            {
                case "CyraroOptoPoller":
                    return _cyraroOptoPollerFactory.Create(model, pollerAccess, fileStorageAccess, cyraroOptoFileProvider);
                case "CyraroOptoPollerGLA":
                    return _cyraroOptoPollerGLAFactory.Create(model, pollerAccess, fileStorageAccess, cyraroOptoFileProvider);
                // An empty class name selects the folder poller. A null FST_PollerClass matches no
                // case and ends up in default.
                case "":
                    return _filePollerFactory.Create(model, pollerAccess, fileStorageAccess);
                // The unknown name is logged and null is returned. Worker skips null pollers, so
                // such a storage is not polled.
                default:
                    _cyritiaLogger.LogError(new Exception($"No such PollerClass exist. Have you spelled its name correctly? ({model.FST_PollerClass})"), "");
                    return null;
            }
        }

        public PollerServiceHelper(ICyraroOptoPollerGLAFactory cyraroOptoPollerGLAFactory, IFilePollerFactory filePollerFactory, ICyraroOptoPollerFactory cyraroOptoPollerFactory, ICyritiaLogger cyritiaLogger)
        {
            _cyraroOptoPollerGLAFactory = cyraroOptoPollerGLAFactory;
            _filePollerFactory = filePollerFactory;
            _cyraroOptoPollerFactory = cyraroOptoPollerFactory;
            _cyritiaLogger = cyritiaLogger;
        }
    }
}
