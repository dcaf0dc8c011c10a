/*
 * Declares saving a list of routing attributes in one call.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces;

public interface IRoutingAttributes
{
    void Save(List<RoutingAttribute> models);
}
