/*
 * Sends a whole list of routing attributes to the server in a single REST call, and keeps no state
 * besides the injected caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Server.Interfaces;

using Cyritia.Main.Model;
namespace Cyritia.Main.ServerProxy;

public class RoutingAttributes : IRoutingAttributes
{
    private readonly ICallerBase _callerBase;
    public RoutingAttributes(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public void Save(List<RoutingAttribute> models)
    {
        // NoResult stands in for the missing reply, and the call's return value is dropped.
        _callerBase.RestCall<NoResult>("/RoutingAttributes/Save/", new RoutingAttributesSaveParameter() { models = models });
    }
}
