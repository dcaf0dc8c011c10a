/*
 * Builds a SuggestionCalculator for a given DispatchViewModel, passing along the shared cache and
 * the resource-suggestion factory. The Lazy wrapper defers creating that factory until the first
 * Create call, and every later calculator reuses the same instance.
 */
using System;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.DispatchV2.Suggestions
{
    public class SuggestionCalculatorFactory : ISuggestionCalculatorFactory
    {
        private readonly Lazy<IResourceSuggestionFactory> _resourceSuggestionFactory;
        private readonly ICache _cache;

        public SuggestionCalculatorFactory(Lazy<IResourceSuggestionFactory> resourceSuggestionFactory, ICache cache)
        {
            _resourceSuggestionFactory = resourceSuggestionFactory;
            _cache = cache;
        }

        public SuggestionCalculator Create(DispatchViewModel dispatchViewModel)
        {
            return new SuggestionCalculator(_resourceSuggestionFactory.Value, _cache, dispatchViewModel);
        }
    }
}
