/*
 * Factory that holds the injected logger and builds a distance provider on each call from that
 * logger plus the routing attributes, request sender and OFF_Guid value passed in. TollOptions is
 * a settings type with a single flag.
 */
using FuzzySharp;
using Newtonsoft.Json;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.GisProvider.Provider.MapNGuide.API;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.Net.Http;
using System.Runtime;
using API = Cyritia.Main.GisProvider.Provider.MapNGuide.API;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide;


public class TollOptions
{
    public bool useDetailedToll { get; set; }
}
public class DistanceProviderVersionTwoFactory : IDistanceProviderVersionTwoFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;

    public DistanceProviderVersionTwoFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }

    /// <summary>
    /// Each call returns a new provider, and nothing is cached between calls.
    /// </summary>
    public DistanceProviderVersionTwo Create(RoutingAttributes ra, IRequestSender _requestSender, string OFF_Guid)
    {
        return new DistanceProviderVersionTwo(_cyritiaLogger, ra, _requestSender, OFF_Guid);
    }
}
