/*
 * Declares a parameterless factory that produces ResourceSuggestion instances.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Order.DispatchV2.Suggestions
{
    public interface IResourceSuggestionFactory
    {
        ResourceSuggestion Create();
    }
}
