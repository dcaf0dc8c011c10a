/*
 * Builds PBA objects, passing itself and its logger so each one can create copies.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.ScheduledObjects
{
    public class PBAFactory : IPBAFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public PBAFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        public PBA Create()
        {
            return new PBA(this, _cyritiaLogger);
        }
    }
}
