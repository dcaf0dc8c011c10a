/*
 * Builds PollerServiceHelper instances from poller factories held as Lazy values. No poller
 * factory is resolved until the first Create call. After that, Lazy caches each value, so every
 * helper made by this factory shares the same three factory instances.
 */
using Cyritia.Main.FileStorage.PollerService.Pollers;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.FileStorage.PollerService
{
    public class PollerServiceHelperFactory : IPollerServiceHelperFactory
    {
        private readonly Lazy<ICyraroOptoPollerGLAFactory> _cyraroOptoPollerGLAFactory;
        private readonly Lazy<IFilePollerFactory> _filePollerFactory;
        private readonly Lazy<ICyraroOptoPollerFactory> _cyraroOptoPollerFactory;
        private readonly ICyritiaLogger _cyritiaLogger;

        public PollerServiceHelperFactory(Lazy<ICyraroOptoPollerGLAFactory> cyraroOptoPollerGLAFactory, Lazy<IFilePollerFactory> filePollerFactory, Lazy<ICyraroOptoPollerFactory> cyraroOptoPollerFactory, ICyritiaLogger cyritiaLogger)
        {
            _cyraroOptoPollerGLAFactory = cyraroOptoPollerGLAFactory;
            _filePollerFactory = filePollerFactory;
            _cyraroOptoPollerFactory = cyraroOptoPollerFactory;
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// The first call reads Value and so resolves all three factories. Each call still returns
        /// a new helper.
        /// </summary>
        public PollerServiceHelper Create()
        {
            return new PollerServiceHelper(_cyraroOptoPollerGLAFactory.Value, _filePollerFactory.Value, _cyraroOptoPollerFactory.Value, _cyritiaLogger);
        }
    }
}
