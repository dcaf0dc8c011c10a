/*
 * Creates a new Client for each system guid. Every client it creates shares the single logger
 * given to this factory.
 */
namespace Cyritia.Main.Utility.ComputerStatus
{
    public class ClientFactory : IClientFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public ClientFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public Client Create(string systemGuid)
        {
            return new Client(_cyritiaLogger, systemGuid);
        }
    }
}
