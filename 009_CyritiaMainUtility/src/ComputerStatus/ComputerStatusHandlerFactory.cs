/*
 * Builds a new ComputerStatusHandler on each Create call. The client factory is held as a Lazy, so
 * it is first built on the first Create call, and every handler after that shares that one
 * instance.
 */
using System;

namespace Cyritia.Main.Utility.ComputerStatus
{
    public class ComputerStatusHandlerFactory : IComputerStatusHandlerFactory
    {
        private readonly Lazy<IClientFactory> _computerStatusClientFactory;
        private readonly ICyritiaLogger _cyritiaLogger;

        public ComputerStatusHandlerFactory(Lazy<IClientFactory> computerStatusClientFactory, ICyritiaLogger cyritiaLogger)
        {
            _computerStatusClientFactory = computerStatusClientFactory;
            _cyritiaLogger = cyritiaLogger;
        }

        public ComputerStatusHandler Create()
        {
            return new ComputerStatusHandler(_computerStatusClientFactory.Value, _cyritiaLogger);
        }
    }
}
