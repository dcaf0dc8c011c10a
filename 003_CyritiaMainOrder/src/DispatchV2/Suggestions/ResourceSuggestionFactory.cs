/*
 * Creates ResourceSuggestion instances that all share the one cache handed to this factory.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.Suggestions;

public class ResourceSuggestionFactory : IResourceSuggestionFactory
{
    private readonly ICache _cache;

    public ResourceSuggestionFactory(ICache cache)
    {
        _cache = cache;
    }

    public ResourceSuggestion Create()
    {
        return new ResourceSuggestion(_cache);
    }
}
