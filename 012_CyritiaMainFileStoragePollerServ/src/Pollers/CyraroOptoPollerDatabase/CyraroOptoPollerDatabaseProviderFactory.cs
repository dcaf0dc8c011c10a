/*
 * Each Create call returns a new provider that shares the factory's logger. Every provider still
 * needs its own SetConfigurationData call before GetFileList.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase
{
    public class CyraroOptoPollerDatabaseProviderFactory
        : ICyraroOptoPollerDatabaseProviderFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public CyraroOptoPollerDatabaseProviderFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public CyraroOptoPollerDatabaseProvider Create()
        {
            return new CyraroOptoPollerDatabaseProvider(_cyritiaLogger);
        }
    }
}
