/*
 * Builds a PivotResult from a row view-model factory and a parent ViewModelBase, with the same
 * PivotResultData constraint on TViewModel that the row factory declares.
 */
using Cyritia.Main.Common.ViewModel;

namespace Cyritia.Main.Common.PivotGenerator
{
    public interface IPivotResultFactory
    {
        PivotResult<TModel, TViewModel, TValueType> Create<TModel, TViewModel, TValueType>(IPivotResultRowViewModelFactory<TModel, TViewModel, TValueType> viewModelFactory, ViewModelBase parent) where TViewModel : PivotResultData<TModel, TValueType>;
    }
}
