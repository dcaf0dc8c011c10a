/*
 * Generic factory for PivotGenerator; TViewModel must derive from PivotResultData of the model and
 * value types.
 */
namespace Cyritia.Main.Common.PivotGenerator
{
    public interface IPivotGeneratorFactory
    {
        PivotGenerator<TModel, TViewModel, TValueType> Create<TModel, TViewModel, TValueType>() where TViewModel: PivotResultData<TModel, TValueType>;
    }
}
