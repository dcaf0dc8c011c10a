/*
 * Builds pivot generators for any model, view model and value type, handing each one the result
 * factory, which is only resolved on the first Create call.
 */
using System;

namespace Cyritia.Main.Common.PivotGenerator
{
    public class PivotGeneratorFactory : IPivotGeneratorFactory
    {
        private readonly Lazy<IPivotResultFactory> _pivotResultFactory;

        public PivotGeneratorFactory(Lazy<IPivotResultFactory> pivotResultFactory)
        {
            _pivotResultFactory = pivotResultFactory;
        }

        public PivotGenerator<TModel, TViewModel, TValueType> Create<TModel, TViewModel, TValueType>()
            where TViewModel : PivotResultData<TModel, TValueType>
        {
            // Lazy.Value builds the result factory once, so all generators from this factory share
            // that same instance.
            return new PivotGenerator<TModel, TViewModel, TValueType>(_pivotResultFactory.Value);
        }
    }
}
