/*
 * Defines an exception for invalid combined-transport identifiers and a factory that builds the V2
 * CombinedTransportProvider. Each new instance gets the logger injected once into the factory,
 * plus the routing attributes, request sender and OFF_Guid given per call.
 */
using Newtonsoft.Json;
using Cyritia.Main.Model;
using Cyritia.Main.Server;
using Cyritia.Main.GisProvider.Provider.MapNGuide.V2;
using System;
using Cyritia.Main.Utility;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    [Serializable]
    public class CombinedTransportIdInvalidException : Exception
    {
        public CombinedTransportIdInvalidException()
        {
        }

        public CombinedTransportIdInvalidException(string message)
            : base(message)
        {
        }

        public CombinedTransportIdInvalidException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class CombinedTransportProviderFactory : ICombinedTransportProviderFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;

        public CombinedTransportProviderFactory(ICyritiaLogger cyritiaLogger)
        {
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Returns a new provider on every call and caches nothing, so each caller owns its
        /// instance.
        /// </summary>
        public Cyritia.Main.GisProvider.Provider.MapNGuide.V2.CombinedTransportProvider Create(RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid)
        {
            return new Cyritia.Main.GisProvider.Provider.MapNGuide.V2.CombinedTransportProvider(_cyritiaLogger, ra, _requestSender, OFF_Guid);
        }
    }
}
