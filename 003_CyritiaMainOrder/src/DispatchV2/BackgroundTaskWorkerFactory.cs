using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// Factory implementation for creating background task workers.
    /// </summary>
    public class BackgroundTaskWorkerFactory : IBackgroundTaskWorkerFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public BackgroundTaskWorkerFactory(ICyritiaLogger cyritiaLogger)
        {
            // Every worker created by this factory shares this one logger instance.
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Creates a new BackgroundTaskWorker instance.
        /// </summary>
        /// <returns>A new BackgroundTaskWorker instance.</returns>
        public BackgroundTaskWorker Create()
        {
            // Each call returns a separate worker; no instance is cached or reused.
            return new BackgroundTaskWorker(_cyritiaLogger);
        }
    }
}
