/*
 * Creates a LinkViewModel for a dispatch view model from the services this factory holds. The
 * LinkViewModel constructor starts InitLink, so every Create call sends new partnership requests
 * for that office.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Registers;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2
{
    public class LinkViewModelFactory : ILinkViewModelFactory
    {
        private readonly ILink _serverLink;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;

        public LinkViewModelFactory(
            ILink serverLink, 
            ICyritiaLogger cyritiaLogger, 
            ICache cache, 
            IGlobalData globalData)
        {
            _serverLink = serverLink;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
            _globalData = globalData;
        }

        /// <summary>
        /// Each call returns a new view model, and nothing is cached per office.
        /// </summary>
        public LinkViewModel Create(DispatchViewModel dispatchViewModel)
        {
            return new LinkViewModel(_serverLink, _cyritiaLogger, _cache, _globalData, dispatchViewModel);
        }
    }
}
